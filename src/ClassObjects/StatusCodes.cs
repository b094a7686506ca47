/*
 * Carries a serializable list of status codes whose type is held as an enum in memory but travels
 * as the enum's name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.ServiceModel;

namespace LordeVan.Utilities.General.ClassObjects
{
    [CollectionDataContract(Namespace = "")]
    [XmlRoot(ElementName = "StatusCodes")]
    public class StatusCodes : List<StatusCode>
    {

        public StatusCodes()
            : base()
        {

        }
    }

    [DataContract(Namespace = "")]
    public class StatusCode: SyradexBase
    {
        [DataMember(IsRequired = true)]
        public string exceptionID { get; set; }

        [DataMember(IsRequired = true)]
        public string exceptionDesc { get; set; }

        /// <summary>
        /// This property is not a data member, so only the string form below is serialized.
        /// </summary>
        public StatusCodeType exceptionTypeIDEnum { get; set; }
        [DataMember(IsRequired = true)]
        public string exceptionTypeID
        {
            get { return exceptionTypeIDEnum.ToString(); }
            // Enum.Parse is case-sensitive here and throws on null or an unknown name, so a bad
            // incoming value fails deserialization. A numeric string such as "3" is accepted even
            // if it names no member, and the getter then returns "3".
            set { exceptionTypeIDEnum = (StatusCodeType)Enum.Parse(typeof(StatusCodeType), value); }
        }
    }
}
