/*
 * Carries a password reset as a token, a user id and a new password, all three required on
 * deserialization, plus an optional old password.
 */
using System;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [DataContract(Namespace = "")]
    public class PasswordResetRequest : SyradexBase
    {
        /// <summary>Password Reset Token</summary>
        [DataMember(IsRequired = true)]
        public String token { get; set; }

        /// <summary>User ID</summary>
        [DataMember(IsRequired = true)]
        public String userid { get; set; }

        /// <summary>
        /// The new password; like token and userid, a message without it fails to deserialize.
        /// </summary>
        [DataMember(IsRequired = true)]
        public String newPassword { get; set; }

        /// <summary>Old Password</summary>
        [DataMember(IsRequired = false)]
        public String oldPassword { get; set; }
    }
}
