/*
 * Defines a status code record with its description and a required flag, and a list of them whose
 * XmlSerializer root element is CustomerStatusEvents.
 */
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General.ClassObjects
{
    [CollectionDataContract(Namespace = "")]
    [XmlRoot(ElementName = "CustomerStatusEvents")]
    public class CustomerStatusEvents : List<CustomerStatusEvent>
    {
    }

    /// <summary>
    /// A plain record, not derived from SyradexBase, so it uses reference equality.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CustomerStatusEvent
    {
        [DataMember]
        public string statusCode { get; set; }

        [DataMember]
        public string statusCodeDescription { get; set; }

        /// <summary>
        /// Without IsRequired, a missing element reads as false.
        /// </summary>
        [DataMember]
        public bool required { get; set; }
    }
}
