/*
 * Carries login credentials, or an already issued token, as a data-contract message in the empty
 * XML namespace. It has one constructor that fills every member with an empty string and one that
 * takes the three values as given.
 */
using System;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    /// <summary>
    /// This class represents an authentication request. 
    /// </summary>
    [DataContract(Namespace = "")]
    public class AuthenticationRequest : SyradexBase
    {

        /// <summary>The login username</summary>
        [DataMember]
        public String Username { get; set; }

        /// <summary>The login password</summary>
        [DataMember]
        public String Password { get; set; }

        /// <summary>Authenticated Token</summary>
        [DataMember]
        public String AuthToken { get; set; }

        /// <summary>
        /// Starts every member as an empty string rather than null, so a request built here and
        /// then only partly filled still has each member set.
        /// </summary>
        public AuthenticationRequest()
        {
            this.Username = String.Empty;
            this.Password = String.Empty;
            this.AuthToken = String.Empty;
        }

        /// <summary>
        /// Stores the arguments as given, so a null passed in stays null, unlike with the
        /// parameterless constructor.
        /// </summary>
        public AuthenticationRequest(String uname, String pass, String authToken)
        {
            this.Username = uname;
            this.Password = pass;
            this.AuthToken = authToken;
        }
    }
}
