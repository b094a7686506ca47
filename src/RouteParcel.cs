using System.Runtime.Serialization;

namespace LordeVan.Utilities.General
{
  /// <summary>
  /// Represents a row in the orders.Order table related to specific orders.RouteStop
  /// </summary>
  [DataContract(Namespace = "")]
  public class RouteParcel : Parcel
  {
  }
}
