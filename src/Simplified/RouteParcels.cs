/*
 * Route-specific parcel list and parcel types that add nothing to Parcels and Parcel. RouteParcels
 * still holds Parcel items, and its XML root is OrderRouteStopsParcels.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.ServiceModel;

namespace LordeVan.Utilities.General.Simplified
{
    [CollectionDataContract(Namespace = "Simplified")]
    [XmlRoot(ElementName = "OrderRouteStopsParcels")]
    public class RouteParcels : Parcels
    {
        public RouteParcels()
            : base()
        {
        }
    }

    [DataContract(Namespace = "Simplified")]
    public class RouteParcel : Parcel
    {
        public RouteParcel()
            : base()
        {
        }
    }
}
