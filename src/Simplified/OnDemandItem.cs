using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General.Simplified
{
  /// <summary>
  /// IsRequired applies to every member, including the non-nullable DateTime fields, so senders
  /// must always supply createdWhen and updatedWhen.
  /// </summary>
  [DataContract(Namespace = "Simplified")]
  public class OnDemandItem : ClassObjects.Base.SyradexBase, IExtensibleDataObject
  {
    /// <summary>
		/// The unique PKID identifier for the order item
    /// Corrosponds to the orders.OnDemandItems.PKID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int orderItemId { get; set; }

    /// <summary>
		/// The unique PKID identifier for the order. Corrosponds to the orders.OnDemandOrders.PKID field
    /// Corrosponds to the orders.OnDemandItems.OrderID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int orderId { get; set; }


    /// <summary>
		/// The unique PKID identifier of the Item
    /// Corrosponds to the orders.OnDemandItems.ITEMID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? itemId { get; set; }

    /// <summary>
		/// The quantity of Item
    /// Corrosponds to the orders.OnDemandItems.QTY field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? quantity { get; set; }

    /// <summary>
		/// The price of the item
    /// Corrosponds to the orders.OnDemandItems.PRICE field
		/// </summary>
    [DataMember(IsRequired = true)]
    public double? price { get; set; }

    /// <summary>
		/// Comments associated with the item
    /// Corrosponds to the orders.OnDemandItems.COMMENT field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string comment { get; set; }

    /// <summary>
		/// The principal that created this record.
    /// Corrosponds to the orders.OnDemandItems.CreatedBy field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string createdBy { get; set; }

    /// <summary>
		/// The time this record was created.
    /// Corrosponds to the orders.OnDemandItems.CreatedWhen field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime createdWhen { get; set; }

    /// <summary>
		/// The principal that last updated this record.
    /// Corrosponds to the orders.OnDemandItems.UpdatedBy field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string updatedBy { get; set; }

    /// <summary>
		/// The time this record was last updated
    /// Corrosponds to the orders.OnDemandItems.UpdatedWhen field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime updatedWhen { get; set; }

    /// <summary>
    /// This preserves unknown elements across a round trip, in the same way as
    /// OnDemandDriver.ExtensionData.
    /// </summary>
    public ExtensionDataObject ExtensionData { get; set; }
  }
}
