using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General.Simplified
{
  /// <summary>
  /// This namespace is the literal string "Simplified" rather than "", so these elements do not
  /// match unqualified elements of the same name in the non-simplified types.
  /// </summary>
  [DataContract(Namespace = "Simplified")]
  public class OnDemandDriver : ClassObjects.Base.SyradexBase, IExtensibleDataObject
  {
    /// <summary>
		/// The unique PKID identifier of this record.
    /// Corrosponds to the orders.OnDemandDrivers.PKID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int pkid { get; set; }

    /// <summary>
		/// The unique PKID identifier of the order this driver record belongs to.
    /// Corrosponds to the orders.OnDemandDrivers.ORDERID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public double orderID { get; set; }

    /// <summary>
		/// The unique PKID identifier of the driver.
    /// Corrosponds to the orders.OnDemandDrivers.DRIVERID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int? driverId { get; set; }

    /// <summary>
		/// Indicates who last updated the order
    /// Corrosponds to the orders.OnDemandDrivers.UPDATEDBY field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string updatedBy { get; set; }

    /// <summary>
		/// Indicates when the order was last updated
    /// Corrosponds to the orders.OnDemandDrivers.UPDATEDWHEN field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime updatedWhen { get; set; }

    /// <summary>
    /// This holds elements the current contract does not know, so they survive a read and write
    /// round trip between versions. It is not a data member itself.
    /// </summary>
    public ExtensionDataObject ExtensionData { get; set; }
  }
}
