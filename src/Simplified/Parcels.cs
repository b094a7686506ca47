/*
 * Parcel data contracts and their list types in the "Simplified" namespace. Parcel lists
 * OnDemandParcel as a known type, and the Parcels collection does the same for OnDemandParcels, so
 * a member declared as either base can carry the derived form, marked with xsi:type. Parcel also
 * implements IExtensibleDataObject, so elements it does not recognise are kept on read and written
 * back out, letting a parcel round-trip without losing them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.ServiceModel;

namespace LordeVan.Utilities.General.Simplified
{
    [KnownType(typeof(OnDemandParcels))]
    [CollectionDataContract(Name = "Parcels", Namespace = "Simplified")]
    [XmlRoot(ElementName = "Parcels")]
    public class Parcels : List<Parcel>
    {
        public Parcels()
            : base()
        {

        }
    }
    
    [CollectionDataContract(Namespace = "Simplified")]
    [XmlRoot(ElementName = "OnDemandParcels")]
    public class OnDemandParcels : Parcels
    {
        public OnDemandParcels()
            : base()
        {

        }
    }

    [DataContract(Namespace = "Simplified")]
    [KnownType(typeof(OnDemandParcel))]
    public class Parcel : SyradexBase, IExtensibleDataObject
    {
        [DataMember(IsRequired = true)]
        public int pkid { get; set; }

        [DataMember(IsRequired = true)]
        public int type { get; set; }

        /// <summary>
        /// Nullable members with IsRequired must still appear as elements but may be nil. pkid,
        /// type and updatedWhen are not nullable, so they are always sent with a value; updatedWhen
        /// defaults to DateTime.MinValue.
        /// </summary>
        [DataMember(IsRequired = true)]
        public double? orderId { get; set; }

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
        public DateTime updatedWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string consolidatedBarcode { get; set; }

        /// <summary>
        /// Unlike every other member here, typeDescription is optional, so input without it still
        /// deserializes and leaves it null.
        /// </summary>
        [DataMember]
        public string typeDescription
        {
            get;
            set;
        }

        #region IExtensibleDataObject Members

        /// <summary>
        /// DataContractSerializer fills this with any elements it could not match, including ones
        /// that arrive out of the expected ordinal order, and replays them when the object is
        /// serialized again.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// Adds no members; when it is sent in place of a Parcel, only its xsi:type tells the two
    /// apart.
    /// </summary>
    [DataContract(Namespace = "Simplified")]
    public class OnDemandParcel : Parcel
    {
    }
}
