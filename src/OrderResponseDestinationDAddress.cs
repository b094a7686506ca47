/*
 * Carries one postal address for OrderResponseDestination.dAddress, from title and street through
 * zip code and extension, a validation value and coordinates. Every value is a string, so nothing
 * here parses, trims or range-checks it, and each stays null unless set.
 */
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class OrderResponseDestinationDAddress : SyradexBase
    {
        [DataMember]
        public string AddressTitle { get; set; }

        [DataMember]
        public string StreetAddr { get; set; }

        [DataMember]
        public string SuiteNumber { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string StateProvince { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string ZipCode { get; set; }

        [DataMember]
        public string ZipCodeExt { get; set; }

        [DataMember]
        public string Validation { get; set; }

        /// <summary>
        /// Coordinates stay text; a value such as 40.7 becomes a number only where a caller parses
        /// it.
        /// </summary>
        [DataMember]
        public string Lat { get; set; }

        [DataMember]
        public string Lon { get; set; }
    } 
}
