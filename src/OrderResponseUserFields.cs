/*
 * Holds thirteen numbered free-form fields, UserField0 to UserField12, attached to an order
 * response. The class gives them no meaning; each is an unchecked string that is null unless set.
 */
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class OrderResponseUserFields : SyradexBase
    {
        /// <summary>
        /// DataContractSerializer orders members by ordinal name, so UserField10 to UserField12 are
        /// written between UserField1 and UserField2; XmlSerializer keeps the numeric order shown.
        /// </summary>
        [DataMember]
        public string UserField0 { get; set; }

        [DataMember]
        public string UserField1 { get; set; }

        [DataMember]
        public string UserField2 { get; set; }

        [DataMember]
        public string UserField3 { get; set; }

        [DataMember]
        public string UserField4 { get; set; }

        [DataMember]
        public string UserField5 { get; set; }

        [DataMember]
        public string UserField6 { get; set; }

        [DataMember]
        public string UserField7 { get; set; }

        [DataMember]
        public string UserField8 { get; set; }

        [DataMember]
        public string UserField9 { get; set; }

        [DataMember]
        public string UserField10 { get; set; }

        [DataMember]
        public string UserField11 { get; set; }

        [DataMember]
        public string UserField12 { get; set; }
    } 
}
