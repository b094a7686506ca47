using System;
using System.Runtime.Serialization;

namespace LordeVan.Utilities.General
{
  /// <summary>
  /// Represents a row in the ordersRouteStatus table
  /// </summary>
  [DataContract(Namespace = "")]
  public class RouteStatusCode : ClassObjects.Base.SyradexBase
  {
    /// <summary>
		/// The unique PKID identifier for this record in the ordersRouteStatus table. 
    /// Corrosponds to the ordersRouteStatus.PKID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int pkid { get; set; }

    /// <summary>
		/// Indicates who created this record.
    /// Corrosponds to the ordersRouteStatus.CreatedBy field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string createdBy { get; set; }

    /// <summary>
		/// Indicates when this record was created. 
    /// Corrosponds to the ordersRouteStatus.CreatedWhen field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime createdWhen { get; set; }

    /// <summary>
		/// Indicates who last updated this record
    /// Corrosponds to the ordersRouteStatus.UpdatedBy field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string updatedBy { get; set; }

    /// <summary>
		/// Indicates when this record was last updated.
    /// Corrosponds to the ordersRouteStatus.UpdatedWhen field
		/// </summary>
    [DataMember(IsRequired = true)]
    public DateTime updatedWhen { get; set; }

    /// <summary>
		/// The unique PKID identifier for the OrderRouteStop that this status code has been assigned to.
    /// Corrosponds to the ordersRouteStatus.ORSID field
		/// </summary>
    [DataMember(IsRequired = true)]
    public int orsid { get; set; }

    /// <summary>
		/// The status code itself. References a corrosponding record in the settingsStatusCodes table.
    /// Corrosponds to the ordersRouteStatus.CODE field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string statusCode { get; set; }

    /// <summary>
		/// Additional comments or notes about the status code for the route stop.
    /// Corrosponds to the ordersRouteStatus.Comment field
		/// </summary>
    [DataMember(IsRequired = true)]
    public string statusComment { get; set; }
  }
}
