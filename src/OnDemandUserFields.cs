/*
 * Holds thirteen free-text user data slots, userData0 through userData12, for one order, together
 * with the order's id and update audit fields; OnDemandOrder exposes one instance as userFields.
 */
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
namespace LordeVan.Utilities.General
{
    [DataContract(Namespace = "")]
    public class OnDemandUserFields : SyradexBase
    {

        /// <summary>
        /// Every member is required, so a message must list all thirteen slots, even empty or nil
        /// ones. In ordinal order, userData10 through userData12 sort between userData1 and
        /// userData2.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal orderId { get; set; }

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
        /// UpdatedBy and UpdatedWhen are capitalised, unlike the matching fields on the other
        /// contracts. Their element names therefore differ in case, and they sort ahead of every
        /// lower-case member.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string UpdatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public System.DateTime? UpdatedWhen { get; set; }
    }
}
