using System.Collections.Generic;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
  /// <summary>
	/// Contains a list of RouteStatusCode objects
	/// </summary>
  [XmlRoot(ElementName = "RouteStops")]
  public class RouteStatusCodes : List<RouteStatusCode>
  {
    /// <summary>
		/// Constructor. Creates and instance
		/// </summary>
    public RouteStatusCodes() { }
  }
}
