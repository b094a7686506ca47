/*
 * Declares a status-code entry for an order and the list that carries several of them;
 * OnDemandOrder.statusCodes holds one such list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [CollectionDataContract(Namespace = "")]
    public class OnDemandOrderStatusCodes : List<onDemandOrderStatusCode>
    {

    }

    /// <summary>
    /// This exact lower-case spelling becomes the contract name, and so the element name of each
    /// item inside OnDemandOrderStatusCodes.
    /// </summary>
    [DataContract(Namespace = "")]
    public class onDemandOrderStatusCode : SyradexBase
    {
        [DataMember(IsRequired = true)]
        public decimal orderID { get; set; }

        [DataMember(IsRequired = true)]
        public int pkid { get; set; }

        /// <summary>
        /// Both audit times are non-nullable DateTimes here, so neither can be sent as nil and each
        /// defaults to DateTime.MinValue.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime updatedWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime createdWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string createdBy { get; set; }

        [DataMember(IsRequired = true)]
        public string statusComment { get; set; }

        /// <summary>
        /// statusCode is free text, and nothing in this type limits which codes it may hold.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string statusCode { get; set; }
    }
}
