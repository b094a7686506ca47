/*
 * Data contract for status entries attached to a route stop, each with its own pkid, a status code
 * and comment, and audit fields. RouteStop carries them as its statusCodes list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.ServiceModel;

namespace LordeVan.Utilities.General.Simplified
{
    /// <summary>
    /// It shares the RouteStops XmlRoot name with the RouteStops class.
    /// </summary>
    [CollectionDataContract(Namespace = "Simplified")]
    [XmlRoot(ElementName = "RouteStops")]
    public class RouteStatusCodes : List<RouteStatusCode>
    {
        public RouteStatusCodes()
            : base()
        {

        }
    }

    [DataContract(Namespace = "Simplified")]
    public class RouteStatusCode : SyradexBase
    {
        /// <summary>
        /// In ordinal order these are written as orsid, pkid, statusCode, statusComment, updatedBy
        /// and updatedWhen, and all six must be present on read.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int pkid { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime updatedWhen { get; set; }

        [DataMember(IsRequired = true)]
        public int orsid { get; set; }

        [DataMember(IsRequired = true)]
        public string statusCode { get; set; }

        [DataMember(IsRequired = true)]
        public string statusComment { get; set; }
    }
}
