/*
 * Tracking response contracts: a result holds a tracking id, a delivery location and a list of
 * scan events, and each event may carry its own location of the same TrackingLocation type. Every
 * member has an explicit Order, so elements are written in declaration order rather than by name.
 * EmitDefaultValue=false drops members that are null or at their default value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [DataContract(Namespace = "")]
    public class TrackingResults : SyradexBase
    {
        [DataMember(Order = 0, EmitDefaultValue = false)]
        public string TrackingID { get; set; }

        [DataMember(Order = 1, EmitDefaultValue = false)]
        public TrackingDeliverTo DeliverTo { get; set; }

        /// <summary>
        /// A null ScanEvents list is omitted entirely, while an empty list is still written as an
        /// empty element.
        /// </summary>
        [DataMember(Order = 2, EmitDefaultValue = false)]
        public List<ScanEvent> ScanEvents { get; set; }

    }

    [DataContract(Namespace = "")]
    public class TrackingDeliverTo : SyradexBase
    {
        [DataMember(Order = 0, EmitDefaultValue = false)]
        public TrackingLocation Location { get; set; }
    }

    [DataContract(Namespace = "")]
    public class TrackingLocation : SyradexBase
    {
        [DataMember(Order = 0, EmitDefaultValue = false)]
        public string AddressLine1 { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public string AddressLine2 { get; set; }
        [DataMember(Order = 2, EmitDefaultValue = false)]
        public string City { get; set; }
        [DataMember(Order = 3, EmitDefaultValue = false)]
        public string State { get; set; }
        [DataMember(Order = 4, EmitDefaultValue = false)]
        public string PostalCode { get; set; }
    }

    [DataContract(Namespace = "")]
    public class ScanEvent : SyradexBase
    {
        [DataMember(Order = 0, EmitDefaultValue = false)]
        public string EntityType { get; set; }

        [DataMember(Order = 1, EmitDefaultValue = false)]
        public string EntityID { get; set; }

        /// <summary>
        /// As a non-nullable DateTime with EmitDefaultValue=false, Timestamp is left out when it
        /// equals DateTime.MinValue, so an event with no time set carries no Timestamp element.
        /// </summary>
        [DataMember(Order = 2, EmitDefaultValue = false)]
        public DateTime Timestamp { get; set; }

        [DataMember(Order = 3, EmitDefaultValue = false)]
        public string EventType { get; set; }

        [DataMember(Order = 4, EmitDefaultValue = false)]
        public string PODName { get; set; }

        [DataMember(Order = 5, EmitDefaultValue = false)]
        public string Signature { get; set; }

        [DataMember(Order = 6, EmitDefaultValue = false)]
        public TrackingLocation Location { get; set; }
    }
}
