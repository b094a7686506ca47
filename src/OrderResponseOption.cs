/*
 * Describes one priced option in an order response: the order type, total rate, pickup and
 * delivery times, the base, weight, pieces and distance parts of the rate with text explanations,
 * four sales-tax item and charge pairs, four surcharge item and rate pairs, and a distance. All
 * values are strings, so no arithmetic or checking happens here, and the parts are not summed into
 * Rate. No DataMember has an Order, so DataContractSerializer writes these members in ordinal name
 * order, while XmlSerializer follows declaration order.
 */
using System;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class OrderResponseOption : SyradexBase
    {
        [DataMember]
        public string OrderTypeID { get; set; }

        [DataMember]
        public string Rate { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string PickupTime { get; set; }

        [DataMember]
        public string DeliveryTime { get; set; }

        [DataMember]
        public string BaseRate { get; set; }

        [DataMember]
        public string WeightRate { get; set; }

        [DataMember]
        public string PiecesRate { get; set; }

        [DataMember]
        public string DistanceRate { get; set; }

        [DataMember]
        public string BaseRateExplanation { get; set; }

        [DataMember]
        public string WeightRateExplanation { get; set; }

        [DataMember]
        public string PiecesRateExplanation { get; set; }

        [DataMember]
        public string DistanceRateExplanation { get; set; }

        /// <summary>
        /// Taxes use fixed slots 0 to 3, each an item ID paired with its charge; an option with two
        /// taxes leaves slots 2 and 3 null.
        /// </summary>
        [DataMember]
        public string SalesTaxItemID0 { get; set; }

        [DataMember]
        public string SalesTaxCharge0 { get; set; }

        [DataMember]
        public string SalesTaxItemID1 { get; set; }

        [DataMember]
        public string SalesTaxCharge1 { get; set; }

        [DataMember]
        public string SalesTaxItemID2 { get; set; }

        [DataMember]
        public string SalesTaxCharge2 { get; set; }

        [DataMember]
        public string SalesTaxItemID3 { get; set; }

        [DataMember]
        public string SalesTaxCharge3 { get; set; }

        /// <summary>
        /// Surcharges use the same four slots, but here the index sits before ItemID and Rate in
        /// the names.
        /// </summary>
        [DataMember]
        public string Surcharge0ItemID { get; set; }

        [DataMember]
        public string Surcharge0Rate { get; set; }

        [DataMember]
        public string Surcharge1ItemID { get; set; }

        [DataMember]
        public string Surcharge1Rate { get; set; }

        [DataMember]
        public string Surcharge2ItemID { get; set; }

        [DataMember]
        public string Surcharge2Rate { get; set; }

        [DataMember]
        public string Surcharge3ItemID { get; set; }

        [DataMember]
        public string Surcharge3Rate { get; set; }

        [DataMember]
        public string OTDistance { get; set; }
    } 
}
