using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace LordeVan.Utilities.General.ClassObjects.Base
{
    [DataContract(Namespace = "")]
    public class SyradexBase
    {
        /// <summary>
        /// Uses the JSON form of the object as its text, which also drives Equals.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
        
        /// <summary>
        /// Two objects are equal when they have the exact same runtime type and the same JSON, so
        /// property order and serializer settings matter. GetHashCode follows the same JSON.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other == null || other.GetType() != this.GetType()) return false;

            return JsonConvert.SerializeObject(this).Equals(JsonConvert.SerializeObject(other));
        }

        public override int GetHashCode()
        {
            return JsonConvert.SerializeObject(this).GetHashCode();
        }
    }
}
