using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
  /// <summary>
  /// Holds a list of RouteParcel objects
  /// </summary>
  [CollectionDataContract(Namespace = "")]
  [XmlRoot(ElementName = "OrderRouteStopsParcels")]
  public class RouteParcels : Parcels
  {
  /// <summary>
		/// Constructor. Creates instance
		/// </summary>
    public RouteParcels() { }
    
    /// <summary>
		/// Constructor. Creates an instance
		/// </summary>
		/// <param name="parcels">Initial list of parcel objects to add to list</param>
    public RouteParcels(IEnumerable<Parcel> parcels) : base(parcels) { }
  }
}
