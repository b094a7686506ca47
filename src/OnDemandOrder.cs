/*
 * Defines the on-demand order data contract read and written by DataContractSerializer. It holds a
 * flat set of scalar properties plus nested child objects and lists: status codes, order status,
 * user fields, parcels, items, drivers, notes, customer and available status codes. Each property
 * name becomes its XML element name in the empty namespace. With no explicit Order, the serializer
 * writes members in ordinal alphabetical order after any base-class members, so renaming a
 * property changes both its name and its position on the wire. Members marked IsRequired must be
 * present when reading or deserialization throws, and the rest fall back to null, zero or false.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using LordeVan.Utilities.General.ClassObjects.SimplifiedClasses;

namespace LordeVan.Utilities.General
{
    /// <summary>
    /// The empty Namespace means every element of this contract is unqualified, so producers and
    /// consumers of this XML must use names without a namespace.
    /// </summary>
    [DataContract(Namespace = "")]
    public class OnDemandOrder : SyradexBase
    {
        /// <summary>
        /// The order key is a decimal. The status, user-field, note and status-code children each
        /// carry their own copy of it, and this class does not keep those copies in step.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal orderId { get; set; }

        [DataMember(IsRequired = true)]
        public int custId { get; set; }

        /// <summary>
        /// Nullable, so this required element may arrive as nil and read back as null; custId above
        /// is a plain int and must carry a number.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? status { get; set; }

        [DataMember(IsRequired = true)]
        public string caller { get; set; }

        [DataMember(IsRequired = true)]
        public string customerBillingGroup { get; set; }

        /// <summary>
        /// The backing field makes an order built with new start with an empty list rather than
        /// null. After reading a message, the list is whatever the message held, since the element
        /// is required.
        /// </summary>
        [DataMember(IsRequired = true)]
        public OnDemandOrderStatusCodes statusCodes
        {
            get
            {
                return _statusCodes;
            }
            set
            {
                _statusCodes = value;
            }

        }

        [DataMember(IsRequired = true)]
        public string csr { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? orderDate { get; set; }

        /// <summary>
        /// The ready and due windows are each a from/to pair of nullable DateTimes, and nothing
        /// here checks that a from time comes before its to time.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? readyTimeFrom { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? readyTimeTo { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? dueTimeFrom { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? dueTimeTo { get; set; }

        [DataMember(IsRequired = true)]
        public string reference1 { get; set; }

        [DataMember(IsRequired = true)]
        public string reference2 { get; set; }

        /// <summary>
        /// origin and destination have no initializer, so they stay null until set. As required
        /// members, they must still appear in incoming XML, possibly as nil.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Address origin { get; set; }

        [DataMember(IsRequired = true)]
        public Address destination { get; set; }

        [DataMember(IsRequired = true)]
        public int? pieces { get; set; }

        /// <summary>
        /// Here parcelType is a ParcelType object, while Parcel.parcelType in the parcel contract
        /// is an int?, so the two values are not interchangeable.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ParcelType parcelType { get; set; }

        [DataMember(IsRequired = true)]
        public int? parcelLength { get; set; }

        [DataMember(IsRequired = true)]
        public int? parcelWidth { get; set; }

        [DataMember(IsRequired = true)]
        public int? parcelHeight { get; set; }

        [DataMember(IsRequired = true)]
        public int? weight { get; set; }

        [DataMember(IsRequired = true)]
        public int? orderType { get; set; }

        [DataMember(IsRequired = true)]
        public string specialInst { get; set; }

        [DataMember(IsRequired = true)]
        public double? distance { get; set; }

        [DataMember(IsRequired = true)]
        public int? contract { get; set; }

        [DataMember(IsRequired = true)]
        public int? route { get; set; }

        [DataMember(IsRequired = true)]
        public string routeStop { get; set; }

        [DataMember(IsRequired = true)]
        public bool isParent { get; set; }

        [DataMember(IsRequired = true)]
        public string emailPod { get; set; }

        [DataMember(IsRequired = true)]
        public string workstation { get; set; }

        [DataMember(IsRequired = true)]
        public string tag { get; set; }

        /// <summary>
        /// readyToDay and dueFromDay are required nullable bytes holding 0 to 255. The matching
        /// dueToDay below is optional, so a message may omit it and it then reads as null.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte? readyToDay { get; set; }

        [DataMember(IsRequired = true)]
        public byte? dueFromDay { get; set; }

        [DataMember]
        public byte? dueToDay { get; set; }

        [DataMember(IsRequired = true)]
        public string createdBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? createdWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        /// <summary>
        /// Unlike createdWhen, this is a non-nullable DateTime, so a new order holds
        /// DateTime.MinValue and the value can never be sent as nil.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime updatedWhen { get; set; }

        /// <summary>
        /// Optional member. When the element is missing on read, the backing field is never filled,
        /// and because the serializer skips field initializers the property then returns null
        /// instead of an empty Customer.
        /// </summary>
        [DataMember]
        public LordeVan.Utilities.General.ClassObjects.SimplifiedClasses.Customer customer
        {
            get
            {
                return _customer;
            }
            set
            {
                _customer = value;
            }
        }

        [DataMember(IsRequired = true)]
        public string ccxml { get; set; }

        [DataMember(IsRequired = true)]
        public int? originInetAddressPoint { get; set; }

        [DataMember(IsRequired = true)]
        public int? destInetAddressPoint { get; set; }

        /// <summary>
        /// Capitalised names such as RateLockedBy sort ahead of every lower-case name in the
        /// ordinal member order, so this element is written near the front.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string RateLockedBy { get; set; }

        /// <summary>
        /// 1=Ready 2=Wrap Failed 3=Settlement Failed
        /// </summary>
        [DataMember(IsRequired = true)]
        public int settlementStatus { get; set; }

        /// <summary>
        /// These three email flags are independent bools, and emailPodChecked is not tied by any
        /// code here to the emailPod string above.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool emailPodChecked { get; set; }

        [DataMember(IsRequired = true)]
        public bool emailPopChecked { get; set; }

        [DataMember(IsRequired = true)]
        public bool emailOrderConfirmationChecked { get; set; }

        [DataMember(IsRequired = true)]
        public int? serviceType { get; set; }

        [DataMember(IsRequired = true)]
        public string driverPayLockedBy { get; set; }

        /// <summary>
        /// This nullable flag is separate from the autoDispatchFlag on OnDemandOrderStatus and from
        /// the int dispatchFlag below; setting one leaves the others untouched.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool? autoDispatchFlag { get; set; }

        [DataMember(IsRequired = true)]
        public string iNetUserId { get; set; }

        [DataMember(IsRequired = true)]
        public int dispatchFlag { get; set; }

        [DataMember(IsRequired = true)]
        public string bol { get; set; }

        [DataMember(IsRequired = true)]
        public string masterBol { get; set; }

        [DataMember(IsRequired = true)]
        public string manifest1 { get; set; }

        [DataMember(IsRequired = true)]
        public string manifest2 { get; set; }

        [DataMember(IsRequired = true)]
        public string manifest3 { get; set; }

        [DataMember(IsRequired = true)]
        public string ensendaDeliveryIdentifier { get; set; }

        [DataMember(IsRequired = true)]
        public string ensendaDeliveryLegIdentifier { get; set; }

        /// <summary>
        /// flightManifestId, orderCount and the credit-card, original post date and 2D barcode
        /// members are optional, so a message without them still deserializes and leaves them null.
        /// </summary>
        [DataMember]
		public decimal? flightManifestId { get; set; }

        [DataMember(IsRequired = true)]
        public decimal? ensendaQuotedPrice { get; set; }

        [DataMember]
        public byte? orderCount { get; set; }

        [DataMember]
        public string creditCardToken { get; set; }

        [DataMember]
        public DateTime? creditCardTokenDate { get; set; }

        [DataMember]
        public int? creditCardType { get; set; }

        [DataMember]
        public DateTime? originalPostDate { get; set; }

        [DataMember]
        public string barcode2d { get; set; }

        [DataMember(IsRequired = true)]
        public decimal? ensendaSettledPrice { get; set; }

        /// <summary>
        /// The origin address type is required but ensendaDestAddressType is optional, so only the
        /// origin element must be present on read.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ensendaOriginAddressType { get; set; }

        [DataMember]
        public string ensendaDestAddressType { get; set; }

        [DataMember(IsRequired = true)]
        public int? importPkid { get; set; }

        /// <summary>
        /// Like customer, this optional member is null after reading a message that lacks it, while
        /// an order made with new starts with an empty StatusCodes.
        /// </summary>
        [DataMember]
        public LordeVan.Utilities.General.ClassObjects.StatusCodes availableStatusCodes
        {
            get
            {
                return _AvailableStatusCodes;
            }
            set
            {
                _AvailableStatusCodes = value;
            }
        }

        /// <summary>
        /// Optional plain bools: a message without these elements yields false for each.
        /// </summary>
        [DataMember]
        public bool signatureRequired { get; set; }

        [DataMember]
        public bool podRequired { get; set; }

        /// <summary>
        /// These backing fields are not data members themselves, so only the public properties
        /// reach the wire. Each starts as an empty object for orders created in code.
        /// </summary>
        private OnDemandOrderStatusCodes _statusCodes = new OnDemandOrderStatusCodes();

        private OnDemandOrderStatus _orderStatus = new OnDemandOrderStatus();

        private OnDemandUserFields _userFields = new OnDemandUserFields();

        private OnDemandParcels _parcels = new OnDemandParcels();

        private OnDemandItems _items = new OnDemandItems();

        private OnDemandDrivers _drivers = new OnDemandDrivers();

        private OnDemandOrderNotes _notes = new OnDemandOrderNotes();

        private LordeVan.Utilities.General.ClassObjects.SimplifiedClasses.Customer _customer = new LordeVan.Utilities.General.ClassObjects.SimplifiedClasses.Customer();

        private LordeVan.Utilities.General.ClassObjects.StatusCodes _AvailableStatusCodes = new LordeVan.Utilities.General.ClassObjects.StatusCodes();

        /// <summary>
        /// Required, so reading an order without an orderStatus element throws; the nested status
        /// keeps its own orderId, separate from this order's.
        /// </summary>
        [DataMember(IsRequired = true)]
        public OnDemandOrderStatus orderStatus
        {
            get
            {
                return _orderStatus;
            }
            set
            {
                _orderStatus = value;
            }

        }

        [DataMember(IsRequired = true)]
        public OnDemandUserFields userFields
        {
            get
            {
                return _userFields;
            }
            set
            {
                _userFields = value;
            }

        }

        /// <summary>
        /// OnDemandOrderRequest.GetUnderlyingOrder replaces this list wholesale with parcels built
        /// from the request, dropping whatever the order held before.
        /// </summary>
        [DataMember(IsRequired = true)]
        public OnDemandParcels parcels
        {
            get
            {
                return _parcels;
            }
            set
            {
                _parcels = value;
            }

        }

        [DataMember(IsRequired = true)]
        public OnDemandItems items
        {
            get
            {
                return _items;
            }
            set
            {
                _items = value;
            }

        }

        [DataMember(IsRequired = true)]
        public OnDemandDrivers drivers
        {
            get
            {
                return _drivers;
            }
            set
            {
                _drivers = value;
            }

        }

        /// <summary>
        /// Each entry in this list is an OnDemandOrderNote carrying its own orderID, which this
        /// class does not check against orderId.
        /// </summary>
        [DataMember(IsRequired = true)]
        public OnDemandOrderNotes notes
        {
            get
            {
                return _notes;
            }
            set
            {
                _notes = value;
            }

        }

    }
}
