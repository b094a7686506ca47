using System;

namespace LordeVan.Utilities.General
{
    /// <summary>
    ///     Provides helpful DateTime methods.
    /// </summary>
    public class DateTimeUtility
    {
        /// <summary>
        ///     Returns a DateTime with the Unspecified Kind (Kind property is required in .NET for serialization in Timezones
        ///     other than UTC).
        /// </summary>
        /// <param name="stringDateToParse">The string from which to parse the DateTime.</param>
        /// <param name="offset">A value with which to match the Date-Time, formatted "'+'? Hours ':' Minutes"</param>
        /// <returns>A DateTime object with the UserLocal Kind</returns>
        public static DateTime GetLocalDateTimeKindFromString(string stringDateToParse, string offset)
        {
            int offsetInt;
            // An offset that is empty or not an integer is skipped, and the string is parsed as
            // is. The offset is in minutes, despite the "Hours:Minutes" text in the summary.
            if (!string.IsNullOrEmpty(offset) && int.TryParse(offset, out offsetInt))
            {
                stringDateToParse = GetStringDateWithOffset(stringDateToParse, offsetInt);
            }

            return GetLocalDateTimeKindFromString(stringDateToParse);
        }

        /// <summary>
        ///     Returns a DateTime with the Unspecified Kind (Kind property is required in .NET for serialization in Timezones
        ///     other than UTC).
        /// </summary>
        /// <param name="stringDateToParse">The string from which to parse the DateTime.</param>
        /// <param name="offset">The offest in minutes to correctly format the date from user's timezone</param>
        /// <returns>DateTime with Unspecified Kind</returns>
        public static DateTime GetLocalDateTimeKindFromString(string stringDateToParse, int offset)
        {
            string dateStringWithOffset = GetStringDateWithOffset(stringDateToParse, offset);

            return GetLocalDateTimeKindFromString(dateStringWithOffset);
        }

        /// <summary>
        ///     Uses an offset in minutes to create a string representation of a DateTime with a timezone offset e.g. 2015-03-18
        ///     10:34:34+3:30
        /// </summary>
        /// <param name="stringDateToParse">Current date as string</param>
        /// <param name="offset">Offset in minutes</param>
        /// <returns>String representation of the date with a timezone offset</returns>
        public static string GetStringDateWithOffset(string stringDateToParse, int offset)
        {
            // With negative offsets both parts are negative, so the sign is written once and then
            // both parts without one: -330 gives "-5:30" and 210 gives "+3:30".
            int min = offset % 60;
            int hrs = offset / 60;

            // The date string must end right where the offset belongs.
            string timeZone = string.Format("{0}{1}:{2}", offset < 0 ? "-" : "+", Math.Abs(hrs).ToString(), Math.Abs(min).ToString().PadLeft(2, '0'));

            stringDateToParse += timeZone;

            return stringDateToParse;
        }

        /// <summary>
        ///     Gets a DateTime after ensuring that its Kind is not 'Unspecified'. Without this, Web Services using WCF will modify
        ///     out-of-range
        ///     DateTime objects sent in to the method, generally by modifying the date with an offset.
        /// </summary>
        /// <remark>Time Zone Handling: If date string contains a Time Zone Offset, then it is used. Otherwise, defaults to Local Time. .</remark>
        /// <param name="stringDateToParse">The string representation of the date to be parsed.</param>
        /// <returns>A DateTime that specifies its Kind</returns>
        public static DateTime GetLocalDateTimeKindFromString(string stringDateToParse)
        {
            // Parsing uses the current culture and throws FormatException on bad input. A string
            // that carries an offset comes back as Local kind, converted to server time.
            DateTime date = DateTime.Parse(stringDateToParse);

            if (date.Kind == DateTimeKind.Unspecified)
            {
                // Only the Kind flag changes; the clock value stays the same.
                date = DateTime.SpecifyKind(date, DateTimeKind.Local);
            }

            return date;
        }
    }
}
