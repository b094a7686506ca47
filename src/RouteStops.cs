using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
  /// <summary>
  /// Holds a list of RouteStop objects
  /// </summary>
  [CollectionDataContract(Namespace = "")]
  [XmlRoot(ElementName = "RouteStops")]
  public class RouteStops : List<RouteStop>
  {
    /// <summary>
		/// Constructor. Creates an instance
		/// </summary>
    public RouteStops() { }
  }
}
