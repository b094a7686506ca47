/*
 * Holds a user's profile settings: username, customer and default address IDs, default country,
 * field specifications, company and friendly names, the allowed service and parcel types with a
 * default service type, and flags for consolidated addresses and approval. The constructor gives
 * every other member a fixed default, leaving FriendlyName, defaultServiceType and the three
 * arrays null.
 */
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [DataContract(Namespace = "")]
    public class UserProfile : SyradexBase
    {
        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public int PrimaryCustomerID { get; set; }

        [DataMember]
        public int DefaultAddrID_Dest { get; set; }

        [DataMember]
        public int DefaultAddrID_Origin { get; set; }

        [DataMember]
        public COUNTRIES DefaultCountry { get; set; }

        [DataMember]
        public FieldSpecification[] FieldSpecifications { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public string FriendlyName { get; set; }

        [DataMember]
        public ServiceType[] ServiceTypes { get; set; }

        [DataMember]
        public string defaultServiceType { get; set; }

        [DataMember]
        public ParcelType[] ParcelTypes { get; set; }

        [DataMember]
        public bool UseConsolidatedAddresses { get; set; }

        [DataMember]
        public int CXTID { get; set; }

        [DataMember]
        public bool Approved { get; set; } 

        /// <summary>
        /// DataContractSerializer does not run this constructor, so members absent from its input
        /// keep zero or null, CXTID included, instead of these defaults.
        /// </summary>
        public UserProfile()
        {
            Username = string.Empty;
            PrimaryCustomerID = 0;
            DefaultCountry = COUNTRIES.US;
            CompanyName = string.Empty;
            UseConsolidatedAddresses = false;
            // -1 marks no SYRADEX ID, unlike the other IDs, which default to 0.
            CXTID = -1;
            Approved = false;
            DefaultAddrID_Dest = 0;
            DefaultAddrID_Origin = 0;
        }

        /// <summary>
        /// Without EnumMember attributes, DataContractSerializer writes the member name, such as
        /// Canada, rather than its number.
        /// </summary>
        public enum COUNTRIES { US, Canada, Other}
    }
}
