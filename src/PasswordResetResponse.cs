/*
 * Reports whether a password reset worked, along with a message; succeed and error build the two
 * outcomes with the flag already set.
 */
using System;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [DataContract(Namespace = "")]
    public class PasswordResetResponse : SyradexBase
    {
        [DataMember(IsRequired = true)]
        public Boolean success { get; set; }

        [DataMember(IsRequired = true)]
        public String message { get; set; }

        /// <summary>
        /// Called without an argument, it gives an empty string as the message rather than null.
        /// </summary>
        public static PasswordResetResponse succeed(String message = "")
        {
            return new PasswordResetResponse { message = message, success = true };
        }

        /// <summary>
        /// Unlike succeed, this requires a message argument; success is set to false.
        /// </summary>
        public static PasswordResetResponse error(String message)
        {
            return new PasswordResetResponse { message = message, success = false };
        }
    }
}
