/*
 * Holds a driver's number together with device details as a data contract in the empty XML
 * namespace: device type, app version and push-notification token.
 */
using System;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General.ClassObjects.WSAuthenticationTypes
{
    /// <summary>
    /// Has no constructor, so every string member starts as null and DriverID starts as 0.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DriverAuthentication : SyradexBase
    {

        /// <summary>Driver ID</summary>
        [DataMember]
        public Int32 DriverID { get; set; }

        /// <summary>Temporary Test Info</summary>
        [DataMember]
        public String TestInfo { get; set; }

        /// <summary>Device Type</summary>
        [DataMember]
        public String DeviceType { get; set; }

        /// <summary>App Version</summary>
        [DataMember]
        public String AppVersion { get; set; }

        /// <summary>Push Notification Token</summary>
        [DataMember]
        public String PushToken { get; set; }

    }
}
