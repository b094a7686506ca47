/*
 * Defines Parcels, a list of Parcel that serializes under the name Parcels, and OnDemandParcels,
 * its subclass in the empty namespace, which OnDemandOrder uses for its parcels.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    /// <summary>
    /// Name is set without Namespace, so this contract takes the default namespace derived from its
    /// CLR namespace, unlike the other contracts here. XmlRoot affects only XmlSerializer.
    /// </summary>
    [CollectionDataContract(Name = "Parcels")]
    [XmlRoot(ElementName = "Parcels")]
    [KnownType(typeof(OnDemandParcels))]
    [KnownType(typeof(RouteParcels))]
    public class Parcels : List<Parcel>
    {
        public Parcels()
        {
        }

        /// <summary>
        /// Copies the items of the given sequence into the new list, and a null sequence throws
        /// ArgumentNullException.
        /// </summary>
        public Parcels(IEnumerable<Parcel> parcels)
            : base(parcels)
        {
        }
    }

    [CollectionDataContract(Namespace = "")]
    [XmlRoot(ElementName = "OnDemandParcels")]
    public class OnDemandParcels : Parcels
    {
        public OnDemandParcels()
        {

        }
        public OnDemandParcels(IEnumerable<Parcel> parcels)
            : base(parcels)
        {
        }
    }
}
