/*
 * Data contract types for a file attached to a parent document, carried as Base64 text, plus an
 * Attachments list that XmlSerializer writes under the root Attachments.
 */
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General.ClassObjects
{
    [XmlRoot(ElementName="Attachments")]
    [CollectionDataContract(Namespace = "")]
    public class Attachments : List<Attachment>
    {

    }

    [DataContract(Namespace = "")]
    public class Attachment
    {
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
        [DataMember]
        public string base64EncodedData { get; set; }

        /// <summary>
        /// Has no DataMember, so data contract serialization neither writes nor reads this path.
        /// </summary>
        public string s3FilePath { get; set; }
    }
}
