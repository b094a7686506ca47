/*
 * Describes one parcel in an order response: its ID, weight and three dimensions, carrier and
 * customer references, a comment, a parcel type and free-form data. Weights and dimensions are
 * strings, so a value like 12.5 passes through with no unit or range check.
 */
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class OrderResponseParcel : SyradexBase
    {
        [DataMember]
        public string ParcelID { get; set; }

        [DataMember]
        public string Weight { get; set; }

        [DataMember]
        public string Length { get; set; }

        [DataMember]
        public string Width { get; set; }

        [DataMember]
        public string Height { get; set; }

        [DataMember]
        public string Reference { get; set; }

        /// <summary>
        /// The customer's own IDs sit beside ParcelID; CustomerMasterParcelID is only stored, and
        /// nothing here links parcels to it.
        /// </summary>
        [DataMember]
        public string CustomerParcelID { get; set; }

        [DataMember]
        public string CustomerMasterParcelID { get; set; }

        [DataMember]
        public string CustomerReference1 { get; set; }

        [DataMember]
        public string CustomerReference2 { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public string ParcelType { get; set; }

        [DataMember]
        public string MiscData { get; set; }
    } 
}
