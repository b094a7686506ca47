/*
 * Defines a parcel type as an ID and description pair, and ParcelTypes as a list of them named
 * ParcelTypes for both DataContractSerializer and XmlSerializer. The parameterless constructor
 * starts both strings empty, and ToString returns only the description.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;
using System.Collections;

namespace LordeVan.Utilities.General
{
    [CollectionDataContract(Name = "ParcelTypes"), XmlRoot(ElementName = "ParcelTypes")]
    [KnownType(typeof(RouteParcels))]
    [KnownType(typeof(OnDemandParcels))]
    public class ParcelTypes : List<ParcelType>
    {
        public ParcelTypes() { }
        /// <summary>
        /// Copies the given items into a new list; a null sequence throws ArgumentNullException
        /// from the List constructor.
        /// </summary>
        public ParcelTypes(System.Collections.Generic.IEnumerable<ParcelType> parceltypes) : base(parceltypes) { }
    }

    [DataContract(Namespace = "")]
    public class ParcelType : SyradexBase
    {
        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string Description { get; set; }

        public ParcelType(string id, string description)
        {
            ID = id;
            Description = description;
        }

        /// <summary>
        /// XmlSerializer runs this constructor, but DataContractSerializer does not, so members
        /// missing from its input stay null there.
        /// </summary>
        public ParcelType()
        {
            ID = string.Empty;
            Description = string.Empty;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
