/*
 * Defines a serializable list of attachment records, each naming a file and a parent document by
 * type and id, for data contract and XML serialization with an empty contract namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General.ClassObjects.SimplifiedClasses
{
    [CollectionDataContract(Namespace = "")]
    [XmlRoot(ElementName = "SimpleAttachments")]
    public class SimpleAttachments : List<SimpleAttachment>
    {
        public SimpleAttachments()
            : base()
        {
        }
    }

    [DataContract(Namespace = "")]
    public class SimpleAttachment
    {
        /// <summary>
        /// None of these members are marked required, so a record that lacks any element still
        /// deserializes, with that member left at its default.
        /// </summary>
        [DataMember]
        public int id { get; set; }

        [DataMember]
        public byte parentDocType { get; set; }

        [DataMember]
        public decimal parentDocID { get; set; }

        [DataMember]
        public string fileName { get; set; }

        [DataMember]
        public string description { get; set; }
    }
}
