/*
 * Describes a logged-in party for the web-service layer: the user, a token hash, the kind of user,
 * the user object and the login and expiry times, all as data-contract members.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LordeVan.Utilities.General.ClassObjects.WSAuthenticationTypes
{
    [DataContract(Namespace = "")]
    public class AuthenticatedEntity: SyradexBase
    {

        /// <summary>Primary Key</summary>
        [DataMember]
        public Int32 PKID { get; set; }

        /// <summary>User ID</summary>
        [DataMember]
        public String UserID { get; set; }

        /// <summary>Token Hash</summary>
        [DataMember]
        public String TokenHash { get; set; }

        /// <summary>User Type</summary>
        [DataMember]
        public AuthenticationTypes UserType { get; set; }

        /// <summary>
        /// Each value carries EnumMember because a DataContract enum serializes only the members
        /// that have the attribute.
        /// </summary>
        [DataContract]
        public enum AuthenticationTypes : int
        {
            [EnumMember]
            InternetUser,
            [EnumMember]
            Driver,
            [EnumMember]
            XDispatchUser
        }

        /// <summary>
        /// Typed as object, so the serializer must know the runtime type of whatever value is
        /// stored here.
        /// </summary>
        [DataMember]
        public object AuthenticatedUser { get; set; }

        /// <summary>Login Time</summary>
        [DataMember]
        public DateTime LoginTime { get; set; }

        [DataMember]
        public DateTime ExpirationTime { get; set; }

        public AuthenticatedEntity()
        {

        }
    }
}
