/*
 * Data contract for one on-demand order's status record: an order id and barcode, a series of
 * milestone timestamps, proof-of-delivery text and audit fields. Every member is required, so
 * DataContractSerializer rejects input that lacks any of them.
 */
using System;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General.Simplified
{
    /// <summary>
    /// XML Serialisation class for OndemandOrderStat
    /// </summary>
    [DataContract(Namespace = "Simplified")]
    public class OnDemandOrderStatus : SyradexBase
    {
        #region Properties

        /// <summary>
        /// With no Order set, members are written in ordinal name order after any base-type
        /// members. Uppercase sorts first, so SignatureImage leads, followed by atDestination,
        /// atOrigin and barcode. Incoming XML must use the same order, or the required members
        /// count as missing.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int orderId { get; set; }

        [DataMember(IsRequired = true)]
        public string barcode { get; set; }

        /// <summary>
        /// The timestamps are non-nullable, so a step that has not happened cannot be sent as nil;
        /// an unset one travels as DateTime.MinValue.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime ordered { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime changed { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime dispatched { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime confirmed { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime received { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime atOrigin { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime scannedAtPickup { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime pickedUp { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime atDestination { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime scannedAtDelivery { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime delivered { get; set; }

        [DataMember(IsRequired = true)]
        public string pod { get; set; }

        [DataMember(IsRequired = true)]
        public string podComments { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime updatedWhen { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime rejectedByDriver { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime SignatureImage { get; set; }

        [DataMember(IsRequired = true)]
        public int depotScan { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime receivedAtDock { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime receivedAtDepot { get; set; }

        #endregion Properties
    }
}
