/*
 * Holds the destination part of an order response: a nested dAddress plus contact name, phone,
 * email and remarks, all plain strings with no checks. DataContractSerializer writes each
 * DataMember, and XmlSerializer uses the same public properties.
 */
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class OrderResponseDestination : SyradexBase
    {
        [DataMember]
        public OrderResponseDestinationDAddress dAddress { get; set; }

        [DataMember]
        public string ContactName { get; set; }

        [DataMember]
        public string ContactPhone { get; set; }

        [DataMember]
        public string ContactEmail { get; set; }

        [DataMember]
        public string Remarks { get; set; }
    } 
}
