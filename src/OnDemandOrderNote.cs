/*
 * Declares the note contract for an order and the list that carries several notes, both in the
 * empty namespace; OnDemandOrder.notes holds one such list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    /// <summary>
    /// As a collection contract, the list is written as one child element per note, named after the
    /// item contract, and an empty list is written as an empty element.
    /// </summary>
    [CollectionDataContract(Namespace = "")]
    public class OnDemandOrderNotes : List<OnDemandOrderNote>
    {
    }

    [DataContract(Namespace = "")]
    public class OnDemandOrderNote : SyradexBase
    {
        [DataMember(IsRequired = true)]
        public decimal orderID { get; set; }

        [DataMember(IsRequired = true)]
        public int pkid { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime updatedWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public string note { get; set; }

        /// <summary>
        /// Plain bool, so a note read from XML must state it and it defaults to false for notes
        /// built in code.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool includeInEmail { get; set; }

        [DataMember(IsRequired = true)]
        public string noteTypeId { get; set; }
    }
}
