/*
 * Holds an internet user's ID and a test-info string as a data contract whose members start null.
 */
using System;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General.ClassObjects.WSAuthenticationTypes
{
    [DataContract(Namespace = "")]
    public class InternetUserAuthentication : SyradexBase
    {

        /// <summary>User ID</summary>
        [DataMember]
        public String UserID { get; set; }

        /// <summary>Temporary Test Info</summary>
        [DataMember]
        public String TestInfo { get; set; }

    }

}
