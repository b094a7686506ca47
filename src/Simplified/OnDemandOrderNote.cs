using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General.Simplified
{
  /// <summary>
  /// Represents a row from the orders.OnDemandOrderNotes table
  /// </summary>
  [DataContract(Namespace = "Simplified")]
  public class OnDemandOrderNote : ClassObjects.Base.SyradexBase
  {
    /// <summary>
		/// The unique PKID identifier of the order this note is associated with
    /// Corrosponds to the orders.OnDemandOrderNotes.OrderID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int orderID { get; set; }

    /// <summary>
		/// The unique PKID identifier for this record in the database
    /// Corrosponds to the orders.OnDemandOrderNotes.PKID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int pkid { get; set; }

    /// <summary>
		/// Indicates when this record was last updated
    /// Corrosponds to the orders.OnDemandOrderNotes.UpdatedWhen field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime updatedWhen { get; set; }

    /// <summary>
		/// Indicates who last updated this record
    /// Corrosponds to the orders.OnDemandOrderNotes.UpdatedBy field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string updatedBy { get; set; }

    /// <summary>
		/// The note
    /// Corrosponds to the orders.OnDemandOrderNotes.Note field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string note { get; set; }
  }
}
