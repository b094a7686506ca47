/*
 * Data contract for an on-demand order's thirteen free-form text fields, numbered userData0
 * through userData12, plus who last updated them and when. All members are required, so each
 * element must be present, though a null string is sent as nil.
 */
using System;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General.Simplified
{
    /// <summary>
    /// XML Serialisation class for OndemandOrderUserFields
    /// </summary>
    [DataContract(Namespace = "Simplified")]
    public class OnDemandUserFields : SyradexBase
    {
        #region Properties

        [DataMember(IsRequired = true)]
        public int orderId { get; set; }

        /// <summary>
        /// Ordinal ordering puts UpdatedBy and UpdatedWhen first, because uppercase sorts before
        /// lowercase. Then come orderId, userData0, userData1, userData10, userData11 and
        /// userData12, and only then userData2 through userData9. A sender must follow this order.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string userData0 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData1 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData2 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData3 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData4 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData5 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData6 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData7 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData8 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData9 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData10 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData11 { get; set; }

        [DataMember(IsRequired = true)]
        public string userData12 { get; set; }

        /// <summary>
        /// The capitalized member name is also the element name, unlike the lowercase updatedBy
        /// used by the other contracts.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string UpdatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime UpdatedWhen { get; set; }

        #endregion Properties
    }
}
