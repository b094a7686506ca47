/*
 * Summarises the parcels of an order response: piece count, total weight, ready-time window, two
 * references, billing group, requested delivery time, distance, and the service and order type
 * IDs. Every value is a string, so counts, weights and times are not parsed or compared here.
 */
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class OrderResponseParcelInfo : SyradexBase
    {
        [DataMember]
        public string Pieces { get; set; }

        [DataMember]
        public string TotalWeight { get; set; }

        /// <summary>
        /// ReadyTimeFrom and ReadyTimeTo are separate strings; nothing checks that the start falls
        /// before the end.
        /// </summary>
        [DataMember]
        public string ReadyTimeFrom { get; set; }

        [DataMember]
        public string ReadyTimeTo { get; set; }

        [DataMember]
        public string Reference1 { get; set; }

        [DataMember]
        public string Reference2 { get; set; }

        [DataMember]
        public string BillingGroup { get; set; }

        [DataMember]
        public string RequestDeliverTime { get; set; }

        [DataMember]
        public string Distance { get; set; }

        [DataMember]
        public string ServiceTypeID { get; set; }

        [DataMember]
        public string OrderTypeID { get; set; }
    } 
}
