/*
 * Pairs an int ID with a string value; the parameterless constructor starts at 0 and an empty
 * string, while the other constructor stores its arguments as given, null included.
 */
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [DataContract(Namespace = "")]
    public class StoredFieldReference : SyradexBase
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Value { get; set; }

        public StoredFieldReference()
        {
            ID = 0;
            Value = "";
        }
        public StoredFieldReference(int pId, string pValue)
        {
            ID = pId;
            Value = pValue;
        }
    }
}
