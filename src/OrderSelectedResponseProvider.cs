/*
 * Holds the provider shown in an OrderSelectedResponse: a name, two free-text address lines and a
 * contact phone, all unchecked strings that are null unless set.
 */
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class OrderSelectedResponseProvider : SyradexBase
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Address1 { get; set; }

        [DataMember]
        public string Address2 { get; set; }

        [DataMember]
        public string ContactPhone { get; set; }
    }
}
