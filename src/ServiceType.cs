/*
 * Pairs a service type ID with a description for DataContractSerializer; the parameterless
 * constructor starts both as empty strings, and ToString returns only the description, which is
 * null if it was set to null.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [DataContract(Namespace = "")]
    public class ServiceType : SyradexBase
    {
        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string Description { get; set; }

        public ServiceType(string id, string description)
        {
            ID = id;
            Description = description;
        }

        public ServiceType()
        {
            ID = string.Empty;
            Description = string.Empty;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
