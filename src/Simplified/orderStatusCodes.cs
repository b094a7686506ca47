/*
 * Data contract for one status entry of an on-demand order, with its list type. Members are
 * written in ordinal order: orderID, pkid, statusCode, statusComment, updatedBy, updatedWhen.
 * statusCode comes before statusComment because "d" sorts before "m".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.ServiceModel;

namespace LordeVan.Utilities.General.Simplified
{
    /// <summary>
    /// With no ItemName set, each list element is named after the item contract,
    /// onDemandOrderStatusCode, keeping its lowercase first letter.
    /// </summary>
    [CollectionDataContract(Namespace = "Simplified")]
    public class OnDemandOrderStatusCodes : List<onDemandOrderStatusCode>
    {
        public OnDemandOrderStatusCodes()
            : base()
        {
        }
    }

    [DataContract(Namespace = "Simplified")]
    public class onDemandOrderStatusCode : SyradexBase
    {
        [DataMember(IsRequired = true)]
        public int orderID { get; set; }

        [DataMember(IsRequired = true)]
        public int pkid { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime updatedWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public string statusComment { get; set; }

        [DataMember(IsRequired = true)]
        public string statusCode { get; set; }
    }
}
