using System;

using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General.Simplified
{
  /// <summary>
  /// Represents a row from the orders.OnDemandOrders table
  /// </summary>
  [DataContract(Namespace = "Simplified")]
  public class OnDemandOrder : ClassObjects.Base.SyradexBase
  {
    /// <summary>
    /// Each collection starts empty so that callers can append without a null check.
    /// Deserialization bypasses these initializers, so a received payload decides what each
    /// collection holds.
    /// </summary>
    private OnDemandOrderStatusCodes _statusCodes = new OnDemandOrderStatusCodes();
    /// <summary>
    /// This is a single status object, unlike statusCodes, which holds the code settings.
    /// </summary>
    private OnDemandOrderStatus _orderStatus = new OnDemandOrderStatus();
    private OnDemandUserFields _userFields = new OnDemandUserFields();
    private OnDemandParcels _parcels = new OnDemandParcels();
    private OnDemandItems _items = new OnDemandItems();
    private OnDemandDrivers _drivers = new OnDemandDrivers();
    private OnDemandOrderNotes _notes = new OnDemandOrderNotes();

    /// <summary>
		/// Represents the status code settings for this object
		/// </summary>
    [DataMember(IsRequired = true)]
    public OnDemandOrderStatusCodes statusCodes
    {
      // The getter returns the live collection, so edits made through it change this order.
      get { return _statusCodes; }
      set { _statusCodes = value; }
    }

    /// <summary>
		/// The status for this order
		/// </summary>
    [DataMember(IsRequired = true)]
    public OnDemandOrderStatus orderStatus
    {
      // The setter accepts null, and later reads then return null instead of a new instance.
      get { return _orderStatus; }
      set { _orderStatus = value; }
    }

    /// <summary>
		/// The user defined fields collection
		/// </summary>
    [DataMember(IsRequired = true)]
    public OnDemandUserFields userFields
    {
      // This returns the same instance on every call.
      get { return _userFields; }
      set { _userFields = value; }
    }

    /// <summary>
		/// The parcels for this object
		/// </summary>
    [DataMember(IsRequired = true)]
    public OnDemandParcels parcels
    {
      // Reassigning parcels drops the previous list rather than merging the two.
      get { return _parcels; }
      set { _parcels = value; }
    }

    /// <summary>
		/// The items associated with this object
		/// </summary>
    [DataMember(IsRequired = true)]
    public OnDemandItems items
    {
      // The line items stored here have their own orderId, typed as an int, which should match
      // this order's orderId.
      get { return _items; }
      set { _items = value; }
    }

    /// <summary>
		/// The drivers associated with this order
		/// </summary>
    [DataMember(IsRequired = true)]
    public OnDemandDrivers drivers
    {
      // A single order may hold several driver records.
      get { return _drivers; }
      set { _drivers = value; }
    }

    /// <summary>
		/// Represents a collection of OnDemandOrderNote objects
		/// </summary>
    [DataMember(IsRequired = true)]
    public OnDemandOrderNotes notes
    {
      // Each note carries its own orderID, typed as an int.
      get { return _notes; }
      set { _notes = value; }
    }

    /// <summary>
		/// The unique PKID identifier of the OnDemandOrder
    /// Corrosponds to the orders.OnDemandOrders.PKID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public double orderId { get; set; }

    /// <summary>
		/// The unique PKID identifier of the customer who placed this order.
    /// Corrosponds to the orders.OnDemandOrders.CUSTID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int custId { get; set; }

    /// <summary>
		/// The billing group the customer belongs to
    /// Corrosponds to the orders.OnDemandOrders.CUSTOMERBILLINGGROUP field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string customerBillingGroup { get; set; }

    /// <summary>
		/// The date the order was placed
    /// Corrosponds to the orders.OnDemandOrders.ORDERDATE field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime orderDate { get; set; }

    /// <summary>
		/// Beginning of preferred ready time
    /// Corrosponds to the orders.OnDemandOrders.READYTIMEFROM field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime readyTimeFrom { get; set; }

    /// <summary>
		/// Ending of preferred ready time
    /// Corrosponds to the orders.OnDemandOrders.READYTIMETO field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime readyTimeTo { get; set; }

    /// <summary>
		/// Beginning of preferred due time
    /// Corrosponds to the orders.OnDemandOrders.DUETIMEFROM field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime dueTimeFrom { get; set; }

    /// <summary>
		/// Ending of preferred due time
    /// Corrosponds to the orders.OnDemandOrders.DUETIMETO field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime dueTimeTo { get; set; }

    /// <summary>
		/// Unique order reference
    /// Corrosponds to the orders.OnDemandOrders.Reference1 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string reference1 { get; set; }

    /// <summary>
		/// Additional unique order reference
    /// Corrosponds to the orders.OnDemandOrders.Reference2 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string reference2 { get; set; }

    /// <summary>
		/// The origin addrress
		/// </summary>
    [DataMember(IsRequired = true)]
    public Address origin { get; set; }

    /// <summary>
		/// The destination address
		/// </summary>
    [DataMember(IsRequired = true)]
    public Address destination { get; set; }

    /// <summary>
		/// Number of pieces for this order
    /// Corrosponds to the orders.OnDemandOrders.Pieces field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? pieces { get; set; }

    /// <summary>
		/// The type of parcel for this order
		/// </summary>
    [DataMember(IsRequired = true)]
    public ParcelType parcelType { get; set; }

    /// <summary>
		/// The length of the parcel for this order
    /// Corrosponds to the orders.OnDemandOrders.ParcelLength field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? parcelLength { get; set; }

    /// <summary>
		/// The width of the parcel for this order
    /// Corrosponds to the orders.OnDemandOrders.ParcelWidth field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? parcelWidth { get; set; }

    /// <summary>
		/// The height of the parcel for this order
    /// Corrosponds to the orders.OnDemandOrders.ParcelHeight field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? parcelHeight { get; set; }

    /// <summary>
		/// The total weight of the parcels(s) for this order
    /// Corrosponds to the orders.OnDemandOrders.Weight field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? weight { get; set; }

    /// <summary>
		/// Type of order. 0 = Normal, 2 = RxPress
    /// Corrosponds to the orders.OnDemandOrders.OrderType field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? orderType { get; set; }

    /// <summary>
		/// Special instructions relating to this parcel delivery
    /// Corrosponds to the orders.OnDemandOrders.SpecialInst field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string specialInst { get; set; }

    /// <summary>
		/// The unique PKID identifier of the contract. Corrosponds to the settingsContract.PKID field
    /// Corrosponds to the orders.OnDemandOrders.CONTRACT field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? contract { get; set; }

    /// <summary>
		/// The unique PKID identifier of the route associated this this order. Corrosponds to route.PKID
    /// Corrosponds to the orders.OnDemandOrders.ROUTE field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? route { get; set; }

    /// <summary>
		/// The unique PKID identifier of the RouteStop this order is associated with
    /// Corrosponds to the orders.OnDemandOrders.ROUTESTOP field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string routeStop { get; set; }

    /// <summary>
		/// The number of days to ready
    /// Corrosponds to the orders.OnDemandOrders.ReadytoDay field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int readyToDay { get; set; }

    /// <summary>
		/// The number of days from ready the due time
    /// Corrosponds to the orders.OnDemandOrders.DuefromDay field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int dueFromDay { get; set; }

    /// <summary>
		/// Indicates who last updated the record
    /// Corrosponds to the orders.OnDemandOrders.UpdatedBy field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string updatedBy { get; set; }

    /// <summary>
		/// Indicates when this record was last updated
    /// Corrosponds to the orders.OnDemandOrders.UpdatedWhen field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime updatedWhen { get; set; }




    /// <summary>
		/// CCXML generated in a second environment
    /// Corrosponds to the orders.OnDemandOrders.ccxml field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string ccxml { get; set; }

    /// <summary>
		/// An applicable service type where applicable (used for logistics scenarios)
    /// Corrosponds to the orders.OnDemandOrders.serviceType field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? serviceType { get; set; }

    /// <summary>
		/// BOL of parcels on this order
    /// Corrosponds to the orders.OnDemandOrders.BOL field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string bol { get; set; }

    /// <summary>
		/// Master BOL of parcels on this order
    /// Corrosponds to the orders.OnDemandOrders.masterBOL field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string masterBol { get; set; }

    /// <summary>
		/// Manifest for this order
    /// Corrosponds to the orders.OnDemandOrders.manifest1 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string manifest1 { get; set; }

    /// <summary>
		/// Manifest for this order
    /// Corrosponds to the orders.OnDemandOrders.manifest2 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string manifest2 { get; set; }

    /// <summary>
		/// Manifest for this order
    /// Corrosponds to the orders.OnDemandOrders.manifest3 field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string manifest3 { get; set; }
  }
}
