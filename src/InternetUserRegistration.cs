/*
 * Carries the fields for registering an internet user under a customer: customer id, name, phone,
 * email and login credentials.
 */
using System;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [DataContract(Namespace = "")]
    public class InternetUserRegistration : SyradexBase
    {
        /// <summary>
        /// IsRequired makes deserialization fail when any of these seven members is missing from
        /// the incoming message.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Int32 custid { get; set; }
        [DataMember(IsRequired = true)]
        public string firstName { get; set; }
        [DataMember(IsRequired = true)]
        public string lastName { get; set; }
        [DataMember(IsRequired = true)]
        public string phone { get; set; }
        [DataMember(IsRequired = true)]
        public string email { get; set; }
        [DataMember(IsRequired = true)]
        public string username { get; set; }
        [DataMember(IsRequired = true)]
        public string password { get; set; }
    }
}
