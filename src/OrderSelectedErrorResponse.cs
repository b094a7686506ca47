/*
 * Represents an error reply to an order selection, mapped by XmlSerializer to a root element named
 * ErrorResponse instead of the class name. It carries an error number, description, source, line
 * and an optional line position.
 */
using System;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false, ElementName="ErrorResponse")]
    public class OrderSelectedErrorResponse : SyradexBase
    {
        [DataMember]
        public int ErrNumber { get; set; }

        [DataMember]
        public string ErrDescription { get; set; }

        [DataMember]
        public string ErrSource { get; set; }

        [DataMember]
        public int ErrLine { get; set; }

        /// <summary>
        /// Nullable, so an absent position stays null, while missing ErrNumber or ErrLine elements
        /// leave 0 and non-integer text in them makes XmlSerializer throw.
        /// </summary>
        [DataMember]
        public Nullable<int> ErrLinPos { get; set; }
    } 
}
