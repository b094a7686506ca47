using System;

namespace LordeVan.Utilities.General
{
    public class EnumUtility
    {
        /// <summary>
        /// A case-insensative class that translates a string to an enum value.
        /// <para/> &lt;T&gt; An enum type.
        /// </summary>
        /// <param name="parse">The text to translate</param>
        /// <returns>An enumerated type of type &lt;T&gt;</returns>
        public static T Parse<T>(string parse)
        {
            // Case-insensitive. Throws ArgumentException for unknown names or when T is not an
            // enum, and accepts numeric strings even if the value is undefined.
            return (T) Enum.Parse(typeof (T), parse, true);
        }
    }
}
