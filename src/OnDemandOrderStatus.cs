/*
 * Holds one order's progress record: the fleet and barcode, a timestamp for each stage from
 * ordered through delivered, invoiced and paid, scan flags, proof-of-delivery text, signature
 * bytes and audit fields. Every member is required, so incoming XML must include every element,
 * with nullable values sent as nil. OnDemandOrder exposes one instance through its orderStatus
 * property.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [DataContract(Namespace = "")]
    public class OnDemandOrderStatus : SyradexBase
    {

        [DataMember(IsRequired = true)]
        public decimal orderId { get; set; }

        [DataMember(IsRequired = true)]
        public int? assignedFleet { get; set; }

        [DataMember(IsRequired = true)]
        public string barcode { get; set; }

        /// <summary>
        /// Each stage time is a nullable DateTime, and null means no time is recorded. Nothing here
        /// requires stages to be set in sequence or later stages to carry later times.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? ordered { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? changed { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? dispatched { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? transmitted { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? retransmitted { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? confirmed { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? received { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? atOrigin { get; set; }

        /// <summary>
        /// scannedAtPickup and scannedAtDelivery are plain bools, so they cannot be nil and default
        /// to false.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool scannedAtPickup { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? pickedUp { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? atDestination { get; set; }

        [DataMember(IsRequired = true)]
        public bool scannedAtDelivery { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? delivered { get; set; }

        [DataMember(IsRequired = true)]
        public string pod { get; set; }

        [DataMember(IsRequired = true)]
        public string podComments { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? invoiced { get; set; }

        /// <summary>
        /// invoiceNumber and invoiceBatchID are nullable numbers kept apart from the invoiced time,
        /// and no code here requires all three to be set together.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal? invoiceNumber { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? paid { get; set; }

        [DataMember(IsRequired = true)]
        public string paidDocument { get; set; }

        [DataMember(IsRequired = true)]
        public string createdBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? createdWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? updatedWhen { get; set; }

        [DataMember(IsRequired = true)]
        public int? invoiceBatchID { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? rejectedByDriver { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? verifiedForBilling { get; set; }

        /// <summary>
        /// DataContractSerializer writes this byte array as base64 text. A null array must still
        /// appear as a nil element because the member is required.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte[] SignatureImage { get; set; }

        /// <summary>
        /// This flag is separate from OnDemandOrder.autoDispatchFlag, and setting one leaves the
        /// other untouched.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool? autoDispatchFlag { get; set; }

        /// <summary>
        /// depotScan is a non-nullable byte from 0 to 255 that defaults to 0, unlike the nullable
        /// dock and depot times that follow.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte depotScan { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? receivedAtDock { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? receivedAtDepot { get; set; }
    }
}
