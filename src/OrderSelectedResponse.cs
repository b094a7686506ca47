/*
 * Represents a successful reply to an order selection, with root element OrderSelectedResponse:
 * provider details, an import key, the order and customer IDs, and remarks. Each public property
 * only reads or writes its private backing field, with no checks or conversion, so it behaves like
 * an auto-property. Both serializers go through the properties; the private fields carry no
 * attributes and are not written on their own.
 */
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class OrderSelectedResponse : SyradexBase
    {
        /// <summary>
        /// Null until set; XmlSerializer then leaves out the Provider element instead of writing an
        /// empty one.
        /// </summary>
        private OrderSelectedResponseProvider providerField;

        /// <summary>
        /// The ID fields are strings, so a value such as 00123 keeps its leading zeros.
        /// </summary>
        private string importPKIDField;

        private string orderIDField;

        private string custIDField;

        private string remarksField;

        [DataMember]
        public OrderSelectedResponseProvider Provider
        {
            get
            {
                return this.providerField;
            }
            set
            {
                this.providerField = value;
            }
        }
        
        [DataMember]
        public string ImportPKID
        {
            get
            {
                return this.importPKIDField;
            }
            set
            {
                this.importPKIDField = value;
            }
        }
        
        [DataMember]
        public string OrderID
        {
            get
            {
                return this.orderIDField;
            }
            set
            {
                this.orderIDField = value;
            }
        }
        
        [DataMember]
        public string CustID
        {
            get
            {
                return this.custIDField;
            }
            set
            {
                this.custIDField = value;
            }
        }
        
        [DataMember]
        public string Remarks
        {
            get
            {
                return this.remarksField;
            }
            set
            {
                this.remarksField = value;
            }
        }
    }
}
