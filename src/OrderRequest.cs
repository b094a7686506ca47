/*
 * Defines the data shapes for an order submission and the reply to it, so that both XmlSerializer
 * and DataContractSerializer can write and read them. OrderRequest is the root of the request
 * tree. It holds scalar order fields, nested origin, destination, user-field and parcel-info
 * objects, and arrays of items and parcels. OrderResponse is the root of the reply tree and
 * carries many of the same fields. Every leaf value is a string, including counts, weights,
 * dimensions, times and coordinates, so serialization never parses or checks a number or date.
 */
using LordeVan.Utilities.General.ClassObjects.Base;
using LordeVan.Utilities.General;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordeVan.Utilities.General
{        
    /// <summary>
    /// XmlRoot and XmlType affect only XmlSerializer, which writes members in declaration order.
    /// DataContractSerializer uses the contract name in the empty namespace and writes members in
    /// ordinal alphabetical order, so one object gives differently ordered XML under the two
    /// serializers.
    /// </summary>
    [DataContract(Namespace = "")]
    [XmlRoot(Namespace="", IsNullable=false)]
    [XmlType(AnonymousType=true)]
    public class OrderRequest : SyradexBase
    {
        [DataMember]
        public string ImportPKID { get; set; }
        [DataMember]
        public string UserID {get;set;}
        [DataMember]
        public string Password {get;set;}
        /// <summary>
        /// Password and EncryptedPassword are separate data members; each one that is set appears
        /// in the serialized output, and nothing here derives one from the other.
        /// </summary>
        [DataMember]
        public string EncryptedPassword {get;set;}
        [DataMember]
        public string LookupTable {get;set;}
        [DataMember]
        public string KeyNode {get;set;}
        [DataMember]
        public string CustID {get;set;}
        [DataMember]
        public string GeoCode {get;set;}
        [DataMember]
        public string ValidationFailOver {get;set;}
        [DataMember]
        public string OriginAddressBarcode {get;set;}
        [DataMember]
        public string DestAddressBarcode {get;set;}
        /// <summary>
        /// AutoPlaceOrder, SetAsPickedUp and the Email...Checked members are strings, not bools.
        /// Whatever reads them decides which spellings count as true; these classes do not.
        /// </summary>
        [DataMember]
        public string AutoPlaceOrder {get;set;}
        [DataMember]
        public string XRemoteOrder {get;set;}
        [DataMember]
        public string SetAsPickedUp {get;set;}
        [DataMember]
        public string MiscData {get;set;}
        /// <summary>
        /// XmlSerializer writes this as an Items wrapper with one Item element per entry and leaves
        /// out null entries instead of writing nil. DataContractSerializer ignores XmlArrayItem and
        /// names each entry after its contract, OrderRequestItem.
        /// </summary>
        [XmlArrayItem("Item", IsNullable = false)]
        [DataMember]
        public OrderRequestItem[] Items {get;set;}
        [DataMember]
        public string Driver {get;set;}
        [DataMember]
        public string CustRouteID {get;set;}
        [DataMember]
        public string CustSecondaryLookup {get;set;}
        [DataMember]
        public string BillOfLading {get;set;}
        [DataMember]
        public string MasterBillOfLading {get;set;}
        [DataMember]
        public string EmailPOD {get;set;}
        [DataMember]
        public string EmailPODChecked {get;set;}
        [DataMember]
        public string EmailPOPChecked {get;set;}
        [DataMember]
        public string EmailOrderConfirmationChecked {get;set;}
        [DataMember]
        public string SpecialInst {get;set;}
        /// <summary>
        /// Origin and Destination use two classes with identical members but no shared type, so a
        /// member added to one address shape is not present on the other.
        /// </summary>
        [DataMember]
        public OrderRequestOrigin Origin {get;set;}
        [DataMember]
        public OrderRequestDestination Destination { get; set; }
        [DataMember]
        public OrderRequestUserFields UserFields {get;set;}
        [DataMember]
        public OrderRequestParcelInfo ParcelInfo { get; set; }
        [DataMember]
        public string OverrideBaseRate {get;set;}
        [DataMember]
        public string OverridePiecesRate {get;set;}
        [DataMember]
        public string OverrideWeightRate {get;set;}
        /// <summary>
        /// The same wrapping rules as Items apply: under XmlSerializer this is a Parcels wrapper
        /// holding Parcel elements, and under DataContractSerializer it holds OrderRequestParcel
        /// elements.
        /// </summary>
        [XmlArrayItem("Parcel", IsNullable = false)]
        [DataMember]
        public OrderRequestParcel[] Parcels {get;set;}

        /// <summary>
        /// Assigns nothing, so every member starts null, including the nested objects and both
        /// arrays; callers create Origin, Destination and the rest before filling them. For a null
        /// member, XmlSerializer writes no element, while DataContractSerializer writes an element
        /// marked i:nil.
        /// </summary>
        public OrderRequest() {
        }

    }

    /// <summary>
    /// Quantity is text, so a value such as "2" and one such as "two" serialize alike; these
    /// classes do not check that it is numeric.
    /// </summary>
    [DataContract(Namespace = "")]
    [XmlType(AnonymousType=true)]
    public class OrderRequestItem : SyradexBase
    {
        [DataMember]
        public string ItemID { get; set; }

        [DataMember]
        public string Quantity { get; set; }
    }
    
    [DataContract(Namespace = "")]
    [XmlType(AnonymousType=true)]
    public class OrderRequestOrigin : SyradexBase {
        
        /// <summary>
        /// The street fields live in a child object, so the output nests them one level below the
        /// contact fields, inside an element named Address.
        /// </summary>
        [DataMember]
        public OrderRequestOriginAddress Address { get;set;}
        
        [DataMember]
        public string ContactName {get;set;}
        
        [DataMember]
        public string ContactPhone {get;set;}
        
        [DataMember]
        public string ContactEmail {get;set;}

        [DataMember]
        public string Remarks {get;set;}
    }
    
    [DataContract(Namespace = "")]
    [XmlType(AnonymousType=true)]
    public class OrderRequestOriginAddress : SyradexBase {
        
        [DataMember]
        public string AddressTitle {get;set;}
        
        [DataMember]
        public string StreetAddr {get;set;}
        
        [DataMember]
        public string SuiteNumber {get;set;}
        
        [DataMember]
        public string City {get;set;}
        
        [DataMember]
        public string StateProvince {get;set;}
        
        [DataMember]
        public string Country {get;set;}
        
        [DataMember]
        public string ZipCode {get;set;}
        
        [DataMember]
        public string ZipCodeExt {get;set;}
    }
    
    [DataContract(Namespace = "")]
    [XmlType(AnonymousType=true)]
    public class OrderRequestDestination : SyradexBase {
        
        [DataMember]
        public OrderRequestDestinationAddress Address {get;set;}

        [DataMember]
        public string ContactName { get; set; }

        [DataMember]
        public string ContactPhone { get; set; }

        [DataMember]
        public string ContactEmail { get; set; }

        [DataMember]
        public string Remarks { get; set; }
    }

    [DataContract(Namespace = "")]
    [XmlType(AnonymousType=true)]
    public class OrderRequestDestinationAddress : SyradexBase
    {
        [DataMember]
        public string AddressTitle { get; set; }

        [DataMember]
        public string StreetAddr { get; set; }

        [DataMember]
        public string SuiteNumber { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string StateProvince { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string ZipCode { get; set; }

        [DataMember]
        public string ZipCodeExt { get; set; }
    }
    
    /// <summary>
    /// Holds exactly thirteen free-text slots, UserField0 through UserField12.
    /// DataContractSerializer orders them by ordinal name: UserField0, UserField1, UserField10,
    /// UserField11, UserField12, UserField2 and so on to UserField9. XmlSerializer keeps
    /// declaration order.
    /// </summary>
    [DataContract(Namespace = "")]
    [XmlType(AnonymousType=true)]
    public class OrderRequestUserFields : SyradexBase
    {
        [DataMember]
        public string UserField0 { get; set; }
        [DataMember]
        public string UserField1 { get; set; }
        [DataMember]
        public string UserField2 { get; set; }
        [DataMember]
        public string UserField3 { get; set; }
        [DataMember]
        public string UserField4 { get; set; }
        [DataMember]
        public string UserField5 { get; set; }
        [DataMember]
        public string UserField6 { get; set; }
        [DataMember]
        public string UserField7 { get; set; }
        [DataMember]
        public string UserField8 { get; set; }
        [DataMember]
        public string UserField9 { get; set; }
        [DataMember]
        public string UserField10 { get; set; }
        [DataMember]
        public string UserField11 { get; set; }
        [DataMember]
        public string UserField12 { get; set; }
    }
    
    /// <summary>
    /// Pieces, TotalWeight and the time and date fields are strings. A weight like "12.5", or a
    /// time in any format, passes through unchanged.
    /// </summary>
    [DataContract(Namespace = "")]
    [XmlType(AnonymousType=true)]
    public class OrderRequestParcelInfo : SyradexBase
    {
        [DataMember]
        public string Pieces {get;set;}
        [DataMember]
        public string TotalWeight {get;set;}
        [DataMember]
        public string PickUpTime {get;set;}
        [DataMember]
        public string ReadyTimeFrom {get;set;}
        [DataMember]
        public string ReadyTimeTo {get;set;}
        [DataMember]
        public string Reference1 {get;set;}
        [DataMember]
        public string Reference2 {get;set;}
        [DataMember]
        public string BillingGroup {get;set;}
        [DataMember]
        public string RequestDeliverTime {get;set;}
        [DataMember]
        public string RequestServiceType {get;set;}
        [DataMember]
        public string RequestOrderType {get;set;}
    }
    
    /// <summary>
    /// Length, Width, Height and Weight are plain text, so no unit or numeric range is enforced.
    /// MiscData here belongs to one parcel, separate from the order-level MiscData on OrderRequest.
    /// </summary>
    [DataContract(Namespace = "")]
    [XmlType(AnonymousType=true)]
	public class OrderRequestParcel : SyradexBase
    {
        [DataMember]
        public string Ref { get; set; }
        [DataMember]
        public string Length { get; set; }
        [DataMember]
        public string Width { get; set; }
        [DataMember]
        public string Height { get; set; }
        [DataMember]
        public string Weight { get; set; }
        [DataMember]
        public string ParcelId { get; set; }
        [DataMember]
        public string CustomerMasterParcelId { get; set; }
        [DataMember]
        public string ConsolidationBarcode { get; set; }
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
    
    /// <summary>
    /// IsNullable=true on the root lets XmlSerializer write a null response as a root element
    /// marked xsi:nil. Several fields mirror the request under different names: MasterBOL and BOL
    /// correspond to MasterBillOfLading and BillOfLading, so code that maps between the two must
    /// match them by meaning, not by name.
    /// </summary>
    [DataContract(Namespace = "")]
	[XmlType(AnonymousType=true)]
	[XmlRoot(Namespace="",IsNullable=true)]
    public class OrderResponse : SyradexBase
    {
        [DataMember]
        public string OrderID { get; set; }
        [DataMember]
        public string ImportPKID { get; set; }
        [DataMember]
        public string IsUpdate { get; set; }
        [DataMember]
        public string RequestDate { get; set; }
        [DataMember]
        public string CustID { get; set; }
        [DataMember]
        public string Driver { get; set; }
        [DataMember]
        public string MasterBOL { get; set; }
        [DataMember]
        public string BOL { get; set; }
        [DataMember]
        public string EmailPOD { get; set; }
        [DataMember]
        public string EmailPODChecked { get; set; }
        [DataMember]
        public string EmailPOPChecked { get; set; }
        [DataMember]
        public string EmailOrderConfirmationChecked { get; set; }
        [DataMember]
        public string SpecialInst { get; set; }
        [DataMember]
        public string MiscData { get; set; }
        [DataMember]
        public OrderResponseOrigin Origin { get; set; }
        [DataMember]
        public OrderResponseDestination Destination { get; set; }
        [DataMember]
        public OrderResponseUserFields UserFields { get; set; }
        [DataMember]
        public OrderResponseParcelInfo ParcelInfo { get; set; }
        /// <summary>
        /// XmlElement makes XmlSerializer write each option as its own Option element directly
        /// inside the response, with no wrapper, while Parcels below gets a Parcels wrapper.
        /// DataContractSerializer wraps both arrays.
        /// </summary>
        [XmlElement("Option")]
        [DataMember]
        public OrderResponseOption[] Option { get; set; }
        [XmlArrayItem("Parcel", IsNullable = false)]
        [DataMember]
        public OrderResponseParcel[] Parcels { get; set; }
    }
    
    [DataContract(Namespace = "")]
    [XmlType(AnonymousType=true)]
    public class OrderResponseOrigin : SyradexBase {
        
        /// <summary>
        /// Named oAddress, unlike the Address member on the request classes. The element name
        /// therefore differs between request and response, and code that copies one into the other
        /// has to map it.
        /// </summary>
        [DataMember]
        public OrderResponseOriginOAddress oAddress { get; set; }
        
        [DataMember]
        public string ContactName { get; set; }
        
        [DataMember]
        public string ContactPhone { get; set; }
        
        [DataMember]
        public string ContactEmail { get; set; }
        
        [DataMember]
        public string Remarks { get; set; }
    }
    
    /// <summary>
    /// Has the same address fields as the request address classes plus Validation, Lat and Lon, all
    /// strings. Coordinates arrive as text and are not turned into numbers here.
    /// </summary>
    [DataContract(Namespace = "")]
    [XmlType(AnonymousType=true)]
    public class OrderResponseOriginOAddress : SyradexBase {
        
        [DataMember]
        public string AddressTitle { get; set; }
        
        [DataMember]
        public string StreetAddr { get; set; }
        
        [DataMember]
        public string SuiteNumber { get; set; }
        
        [DataMember]
        public string City { get; set; }
        
        [DataMember]
        public string StateProvince { get; set; }
        
        [DataMember]
        public string Country { get; set; }
        
        [DataMember]
        public string ZipCode { get; set; }
        
        [DataMember]
        public string ZipCodeExt { get; set; }
        
        [DataMember]
        public string Validation { get; set; }
        
        [DataMember]
        public string Lat { get; set; }
        
        [DataMember]
        public string Lon { get; set; }
    }
}
