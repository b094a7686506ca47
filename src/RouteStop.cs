using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using LordeVan.Utilities.General.ClassObjects.SimplifiedClasses;

namespace LordeVan.Utilities.General
{
  /// <summary>
  /// Represents a row in the orders.RouteStop table
  /// </summary>
  [DataContract(Namespace = "")]
  public class RouteStop : ClassObjects.Base.SyradexBase
  {
    /// <summary>
    /// Every collection and nested object starts as an empty instance rather than null, so a
    /// freshly constructed stop can be read or appended to at once. A sender can still assign null
    /// through the setters, so readers of a deserialized stop should not assume these are non-null.
    /// </summary>
    private RouteParcels _parcels = new RouteParcels();
    private Address _address = new Address();
    private RouteStatusCodes _statusCodes = new RouteStatusCodes();
    private Customer _customer = new Customer();
    /// <summary>
    /// _statusCodes holds the RouteStatusCode rows assigned to this stop, while _availableStatusCodes
    /// holds the ClassObjects.StatusCodes list exposed as availableStatusCodes.
    /// </summary>
    private ClassObjects.StatusCodes _availableStatusCodes = new ClassObjects.StatusCodes();

    /// <summary>
		/// The unique PKID identifier for this record
    /// Corrosponds to the orders.RouteStop.PKID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int pkid { get; set; }

    /// <summary>
		/// A list of parcels for this object
		/// </summary>
    [DataMember(IsRequired = true)]
    public RouteParcels parcels
    {
      // The getter returns the same list instance on every call, so changes made through it stay
      // on this stop. The setter replaces the list outright and may store null.
      get { return _parcels; }
      set { _parcels = value; }
    }

    /// <summary>
		/// Represents the location of the physical street address for this record
		/// </summary>
    [DataMember(IsRequired = true)]
    public Address address
    {
      // The getter returns the held Address instance, so editing its members changes this stop
      // directly.
      get { return _address; }
      set { _address = value; }
    }

    /// <summary>
		/// List of available status codes
		/// </summary>
    [DataMember(IsRequired = true)]
    public RouteStatusCodes statusCodes
    {
      // These are the status code rows recorded against this stop, one per RouteStatusCode, whose
      // orsid is expected to equal this stop's pkid. They are separate from availableStatusCodes.
      get { return _statusCodes; }
      set { _statusCodes = value; }
    }

    /// <summary>
		/// Simple customer object fetures the customer name and customer id only
		/// </summary>
    [DataMember(IsRequired = false)]
    public Customer customer
    {
      // This member is marked IsRequired = false, unlike the members around it, so a payload
      // without a customer element still deserializes. When the element is missing, the data
      // contract serializer does not run field initializers, which leaves the field null in that
      // case.
      get { return _customer; }
      set { _customer = value; }
    }

    /// <summary>
		/// The unique PKID identifier for the ContractStop record for this entity.
    /// Corrosponds to the orders.RouteStop.ContractStopId field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? contractStopId { get; set; }

    /// <summary>
		/// The unique PKID identifier for the RouteStop stamp record for this entity.
    /// Corrosponds to the orders.RouteStop.StampId field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? stampId { get; set; }

    /// <summary>
		/// The date that this record was posted
    /// Corrosponds to the orders.RouteStop.PostDate field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime postDate { get; set; }

    /// <summary>
		/// Indicates if the record has been, or needs to be, billed.
    /// Corrosponds to the orders.RouteStop.BillingStatus field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int billingStatus { get; set; }

    /// <summary>
		/// Indicates if the record has been, or needs to be, settled.
    /// Corrosponds to the orders.RouteStop.SettlementStatus field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int settlementStatus { get; set; }

    /// <summary>
		/// The billing group to which this record belongs
    /// Corrosponds to the orders.RouteStop.BillingGroup field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string billingGroup { get; set; }

    /// <summary>
		/// The route identifier for this record. Corrosponds to the name of the Route record in the route table
    /// Corrosponds to the orders.RouteStop.RouteID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string routeId { get; set; }

    /// <summary>
		/// The route sequence for this record.
    /// Corrosponds to the orders.RouteStop.Sequence field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? sequence { get; set; }

    /// <summary>
		/// Indicates if the driver fuel commission should be overriden on the orders.RouteStop record. If True then the orders.RouteStop.Settlement
		/// value is used and if false the orders.RouteStop.Rate is used to calculate the value of the commission.
    /// Corrosponds to the orders.RouteStop.OverrideCommission field
		/// </summary>
    [DataMember(IsRequired = true)]
    public bool overrideCommission { get; set; }

    /// <summary>
		/// The number of pieces to be delivered at this stop
    /// Corrosponds to the orders.RouteStop.Pieces field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? pieces { get; set; }

    /// <summary>
		/// The weight of the parcels to be delivered at this stop
    /// Corrosponds to the orders.RouteStop.Weight field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? weight { get; set; }

    /// <summary>
		/// The parcel reference value
    /// Corrosponds to the orders.RouteStop.Reference1 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string reference1 { get; set; }

    /// <summary>
		/// The parcel reference value 2
    /// Corrosponds to the orders.RouteStop.Reference2 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string reference2 { get; set; }

    /// <summary>
		/// The rate to bill for this stop based on the contract associated with the customer
    /// Corrosponds to the orders.RouteStop.Rate field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? rate { get; set; }

    /// <summary>
		/// The settlement to bill for this stop based on the contract associated with the driver
    /// Corrosponds to the orders.RouteStop.Settlement field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? settlement { get; set; }

    /// <summary>
		/// The unique PKID identifier for the driver. Correspond with the route.DriverID field
    /// Corrosponds to the orders.RouteStop.DriverID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? driverId { get; set; }

    /// <summary>
		/// The unique PKID identifier assigned to the invoice batch
    /// Corrosponds to the orders.RouteStop.INVOICEBATCH field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? invoiceBatch { get; set; }

    /// <summary>
		/// The invoice number assigned for this invoice
    /// Corrosponds to the orders.RouteStop.INVOICENUMBER field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? invoiceNumber { get; set; }



    /// <summary>
		/// Holds value that indicates what tye of stop this is (0 - Pickup, 1 - Delivery)
    /// Corrosponds to the orders.RouteStop.StopType field
		/// </summary>
    [DataMember(IsRequired = true)]
    public byte? stopType { get; set; }

    /// <summary>
		/// A friendly name equivalent of stopType
		/// </summary>
    [DataMember]
    public string stopTypeName { get; set; }

    /// <summary>
		/// Holds a value that indicates if the data for this entity has been validated before submission
    /// Corrosponds to the orders.RouteStop.Validated field
		/// </summary>
    [DataMember(IsRequired = true)]
    public byte? validated { get; set; }

    /// <summary>
		/// The pieces charge
    /// Corrosponds to the orders.RouteStop.PiecesCharge field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? piecesCharge { get; set; }

    /// <summary>
		/// The weight charge
    /// Corrosponds to the orders.RouteStop.WeightCharge field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? weightCharge { get; set; }

    /// <summary>
		/// The unique PKID identifier of the customer. Corresponds to the customer.CUSTID field
    /// Corrosponds to the orders.RouteStop.CUSTID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int custID { get; set; }

    /// <summary>
		/// The time the stop was completed.
    /// Corrosponds to the orders.RouteStop.CompletedTime field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime? completedTime { get; set; }

    /// <summary>
		/// The proof of delivery (POD) name. Corrosponds to the name of an image file field stored in the vlt.Image table
    /// Corrosponds to the orders.RouteStop.POD field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string pod { get; set; }


    /// <summary>
		/// The miscellaneous quantity value
    /// Corrosponds to the orders.RouteStop.MiscQty1 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? miscQty1 { get; set; }

    /// <summary>
		/// The miscellaneous quantity value
    /// Corrosponds to the orders.RouteStop.MiscQty2 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? miscQty2 { get; set; }

    /// <summary>
		/// The miscellaneous charge item. This is the PKID of the ChargeItem table
    /// Corrosponds to the orders.RouteStop.MiscItem1 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? miscItem1 { get; set; }

    /// <summary>
		/// The miscellaneous charge item. This is the PKID of the ChargeItem table
    /// Corrosponds to the orders.RouteStop.MiscItem2 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? miscItem2 { get; set; }

    /// <summary>
		/// The miscellaneous charge price
    /// Corrosponds to the orders.RouteStop.MiscCharge1 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? miscCharge1 { get; set; }

    /// <summary>
		/// The miscellaneous charge price
    /// Corrosponds to the orders.RouteStop.MiscCharge2 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? miscCharge2 { get; set; }

    /// <summary>
		/// The unque PKID identifier of the contract. Corrosponds to the settingsContract.PKID field
    /// Corrosponds to the orders.RouteStop.CONTRACTID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? contractId { get; set; }

    /// <summary>
		/// Special instructions relating to this stop, etc.
    /// Corrosponds to the orders.RouteStop.StopNotes field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string stopNotes { get; set; }

    /// <summary>
		/// Indicates the class of RouteStop for this entity
    /// Corrosponds to the orders.RouteStop.StopClass field
		/// </summary>
    [DataMember(IsRequired = true)]
    public byte? stopClass { get; set; }

    /// <summary>
		/// Indicates who last updated the record. Corrosponds to the principal.OPRINCIPALID
    /// Corrosponds to the orders.RouteStop.UpdatedBy field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string updatedBy { get; set; }

    /// <summary>
		/// Indicates when the record was last updated
    /// Corrosponds to the orders.RouteStop.UpdatedWhen field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime? updatedWhen { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.OverrideDetail field
		/// </summary>
    [DataMember(IsRequired = true)]
    public byte? overrideDetail { get; set; }

    /// <summary>
		/// Long remarks associated with this class
    /// Corrosponds to the orders.RouteStop.CurrentLongRemarks field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string currentLongRemarks { get; set; }

    /// <summary>
		/// Short remarks associated with this class
    /// Corrosponds to the orders.RouteStop.CurrentShortRemarks field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string currentShortRemarks { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.RouteSurchargeItem field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? routeSurchargeItem { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.RouteSurchargePrice field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? routeSurchargePrice { get; set; }

    /// <summary>
		/// The preferred arrival time for this stop
    /// Corrosponds to the orders.RouteStop.StopTimePreferredOverride field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime? stoptimePreferredOverride { get; set; }

    /// <summary>
		/// The latitude value of a geocoded address indicating the actual delivery point based on a specified address
    /// Corrosponds to the orders.RouteStop.LAT field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? lat { get; set; }

    /// <summary>
		/// The longitude value of a geocoded address indicating the actual delivery point based on a specified address
    /// Corrosponds to the orders.RouteStop.LON field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? lon { get; set; }

    /// <summary>
		/// Holds a value that indicates how the stop was completed
    /// Corrosponds to the orders.RouteStop.CompletionType field
		/// </summary>
    [DataMember(IsRequired = true)]
    public byte? completionType { get; set; }

    /// <summary>
		/// Indicates if this record is currently active
    /// Corrosponds to the orders.RouteStop.IsActive field
		/// </summary>
    [DataMember(IsRequired = true)]
    public bool isActive { get; set; }

    /// <summary>
		/// The unique PKID identifier of the import value that was used to crate this record
    /// Corrosponds to the orders.RouteStop.ImportPKID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? importPkid { get; set; }

    /// <summary>
		/// A user defined field
    /// Corrosponds to the orders.RouteStop.UserField1 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string userfield1 { get; set; }

    /// <summary>
		/// A user defined field
    /// Corrosponds to the orders.RouteStop.UserField2 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string userfield2 { get; set; }

    /// <summary>
		/// A user defined field
    /// Corrosponds to the orders.RouteStop.UserField3 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string userfield3 { get; set; }

    /// <summary>
		/// A user defined field
    /// Corrosponds to the orders.RouteStop.UserField4 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string userfield4 { get; set; }

    /// <summary>
		/// A user defined field
    /// Corrosponds to the orders.RouteStop.UserField5 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string userfield5 { get; set; }

    /// <summary>
		/// A user defined field
    /// Corrosponds to the orders.RouteStop.UserField6 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string userfield6 { get; set; }

    /// <summary>
		/// The email address to which a proof of delivery will be emailed. Values can be delimited by semicolon
    /// Corrosponds to the orders.RouteStop.EMAILPOD field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string emailPod { get; set; } //Email(s) to send the POD to, semicolon delimited

    /// <summary>
		/// The minimum preferred delivery time from the customer
    /// Corrosponds to the orders.RouteStop.STOPTIMEMIN field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime? stopTimeMin { get; set; }

    /// <summary>
		/// The maximum preferred delivery time from the customer
    /// Corrosponds to the orders.RouteStop.STOPTIMEMAX field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime? stopTimeMax { get; set; }

    /// <summary>
		/// The predicted arrival time at this stop for this RouteStop
    /// Corrosponds to the orders.RouteStop.ETA field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime? eta { get; set; }

    /// <summary>
		/// The true arrival time at this stop for this RouteStop
    /// Corrosponds to the orders.RouteStop.ArrivalTime field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime? arrivalTime { get; set; }

    /// <summary>
		/// A secondary lookup only for xmobile script. Only for name or alternate lookup
    /// Corrosponds to the orders.RouteStop.XMobileSecondaryLookup field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string xMobileSecondaryLookup { get; set; }

    /// <summary>
		/// Customer's defined id for the route
    /// Corrosponds to the orders.RouteStop.CustomerRouteID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string customerRouteId { get; set; }

    /// <summary>
		/// Customer's defined id for this stop
    /// Corrosponds to the orders.RouteStop.CustomerStopID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string customerStopId { get; set; }

    /// <summary>
		/// Customer's defined id for their account
    /// Corrosponds to the orders.RouteStop.CustomerAccountID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string customerAccountID { get; set; }

    /// <summary>
		/// Indicates if RouteStop record is parent of a group of stops 
    /// Corrosponds to the orders.RouteStop.IsParent field
		/// </summary>
    [DataMember(IsRequired = true)]
    public bool? isParent { get; set; }

    /// <summary>
		/// Indicates the pkid of the parent stop (if this stop is the child)
    /// Corrosponds to the orders.RouteStop.ParentStop field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? parentStop { get; set; }

    /// <summary>
		/// Overriden GL account for this stop
    /// Corrosponds to the orders.RouteStop.OverrideGLAccountId field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? overrideGlAccountId { get; set; }

    /// <summary>
		/// Used for recurring routes. Used to "remind" when editing what date this stop was originally posted for
    /// Corrosponds to the orders.RouteStop.originalPostDate field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime? originalPostDate { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.bookedAmount field
		/// </summary>
    [DataMember(IsRequired = true)]
    public decimal? bookedAmount { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.timestamp field
		/// </summary>
    [DataMember(IsRequired = true)]
    public byte[] timestamp { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.CreatedBy field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string createdBy { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.CreatedWhen field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime? createdWhen { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.RateChartOverrideLookup field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string ratechartOverrideLookup { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.BOL field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string bol { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.advancedFallbackLookup1 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string advancedFallbackLookup1 { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.advancedFallbackLookup2 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string advancedFallbackLookup2 { get; set; }

    /// <summary>
		/// Used for integrated environments
    /// Corrosponds to the orders.RouteStop.RemoteOPKID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? remoteOpkid { get; set; }

    /// <summary>
		/// Tracks if events originating from bar code scans will immediately complete the delivery of this record
    /// Corrosponds to the orders.RouteStop.ImmediateScanEvent field
		/// </summary>
    [DataMember(IsRequired = true)]
    public bool? immediateScanEvent { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.RateChartSecondaryLookup field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string rateChartSecondaryLookup { get; set; }

    /// <summary>
    /// Corrosponds to the orders.RouteStop.OverrideMinMaxReady field
		/// </summary>
    [DataMember(IsRequired = true)]
    public bool overrideMinMaxReady { get; set; }

    /// <summary>
		/// Indicates if a signature is required
    /// Corrosponds to the orders.RouteStop.SignatureRequired field
		/// </summary>
    [DataMember]
    public bool signatureRequired { get; set; }

    /// <summary>
		/// Indicates if a signature is required for the POD
    /// Corrosponds to the orders.RouteStop.PodRequired field
		/// </summary>
    [DataMember]
    public bool podRequired { get; set; }

    /// <summary>
		/// Calculates an open, arrived or completed status for this Routeo object based on what values have been populated (completedTime, arrivalTime)
		/// </summary>
    [DataMember]
    public string routeStopStatus
    {
      // The status is derived from the two timestamps each time it is read. completedTime takes
      // priority: a stop with both completedTime and arrivalTime set reports COMPLETED. With only
      // arrivalTime set it reports ARRIVED, and with neither set it reports OPEN.
      get
      {
        if (this.completedTime != null) return "COMPLETED";
        return this.arrivalTime != null ? "ARRIVED" : "OPEN";
      }
      // The setter is empty on purpose, because the data contract serializer needs a settable
      // member to read the value back in. Any incoming value is discarded, and the value is always
      // recomputed from completedTime and arrivalTime.
      set { }
    }

    /// <summary>
		/// The status codes available for this stop
		/// </summary>
    [DataMember]
    public ClassObjects.StatusCodes availableStatusCodes
    {
      // This list is separate from statusCodes. It holds the codes that may be applied to the
      // stop, not the codes already recorded against it.
      get { return _availableStatusCodes; }
      set { _availableStatusCodes = value; }
    }
  }
}
