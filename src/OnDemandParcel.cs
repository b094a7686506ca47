/*
 * Defines the shared parcel data contract and the empty OnDemandParcel subclass used by on-demand
 * orders. Parcel lists its subclasses as known types, so a member typed as Parcel can carry
 * RouteParcel or OnDemandParcel items. The serializer marks each such item with an xsi:type
 * attribute naming its contract. OnDemandParcel adds no members, so its only effect on the wire is
 * that type name.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    /// <summary>
    /// Without these KnownType entries, serializing a derived instance through a Parcel-typed
    /// member, such as an item of the Parcels list, throws a SerializationException.
    /// </summary>
    [DataContract(Namespace = "")]
    [KnownType(typeof(RouteParcel))]
    [KnownType(typeof(OnDemandParcel))]
    public class Parcel : SyradexBase
    {
        [DataMember(IsRequired = true)]
        public int pkid { get; set; }

        [DataMember(IsRequired = true)]
        public byte? type { get; set; }   //1=parcel 2=document

        [DataMember]
        public string typeDescription { get; set; }

        [DataMember(IsRequired = true)]
        public decimal? orderId { get; set; }

        /// <summary>
        /// An int? here, whereas OnDemandOrder.parcelType is a ParcelType object; the two are not
        /// converted into each other anywhere in this code.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? parcelType { get; set; }

        [DataMember(IsRequired = true)]
        public int? parcelLength { get; set; }

        [DataMember(IsRequired = true)]
        public int? parcelWidth { get; set; }

        [DataMember(IsRequired = true)]
        public int? parcelHeight { get; set; }

        [DataMember(IsRequired = true)]
        public int? weight { get; set; }

        [DataMember(IsRequired = true)]
        public int? pieces { get; set; }

        [DataMember(IsRequired = true)]
        public string description { get; set; }

        [DataMember(IsRequired = true)]
        public string reference { get; set; }

        [DataMember(IsRequired = true)]
        public string reference2 { get; set; }

        [DataMember(IsRequired = true)]
        public int? dimWtDenominator { get; set; }

        [DataMember(IsRequired = true)]
        public string Comment { get; set; }

        [DataMember(IsRequired = true)]
        public string customerParcelId { get; set; }

        [DataMember(IsRequired = true)]
        public string customerMasterParcelId { get; set; }

        [DataMember(IsRequired = true)]
        public string customerReference1 { get; set; }

        [DataMember(IsRequired = true)]
        public string customerReference2 { get; set; }

        [DataMember(IsRequired = true)]
        public int? remotePpkid { get; set; }

        [DataMember(IsRequired = true)]
        public bool? remoteExported { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? updatedWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string createdBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? createdWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string consolidatedBarcode { get; set; }

        /// <summary>
        /// Optional array, so it reads as null when the element is absent rather than as an empty
        /// array.
        /// </summary>
        [DataMember]
        public ParcelAssignment[] Assignments { get; set; }
    }

    /// <summary>
    /// Empty subclass whose members all come from Parcel. It exists as a distinct contract name and
    /// is the type that OnDemandParcelRequest wraps.
    /// </summary>
    [DataContract(Namespace = "")]
    public class OnDemandParcel : Parcel
    {

    }
}
