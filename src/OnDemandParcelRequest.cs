/*
 * Converts a slim parcel request, carrying only pkid and two references, into the full
 * OnDemandParcel it wraps. It also converts a list of such requests into an OnDemandParcels list,
 * which OnDemandOrderRequest uses when it builds its order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [CollectionDataContract(Namespace = "")]
    [XmlRoot(ElementName = "OnDemandParcelsRequests")]
    public class OnDemandParcelRequests : List<OnDemandParcelRequest>
    {
        /// <summary>
        /// Builds a new list holding each request's wrapped parcel in request order. An empty
        /// request list gives an empty OnDemandParcels, and a null entry throws when its
        /// GetUnderlyingObject is called.
        /// </summary>
        public OnDemandParcels GetUnderlyingObject()
        {
            OnDemandParcels retVal = new OnDemandParcels();
            this.ForEach(p => retVal.Add(p.GetUnderlyingObject()));
            return retVal;
        }
    }

    [DataContract(Namespace = "")]
    public class OnDemandParcelRequest : SyradexBase
    {

        /// <summary>
        /// These three properties hold no data themselves; they read and write the wrapped parcel,
        /// so every other parcel field stays at its default.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int pkid { get { return _parcel.pkid; } set { _parcel.pkid = value; } }

        [DataMember(IsRequired = true)]
        public string reference { get { return _parcel.reference; } set { _parcel.reference = value; } }

        [DataMember(IsRequired = true)]
        public string reference2 { get { return _parcel.reference2; } set { _parcel.reference2 = value; } }

        /// <summary>
        /// Returns the wrapped instance itself, so later changes made through this request's
        /// properties also show in the returned parcel.
        /// </summary>
        public OnDemandParcel GetUnderlyingObject()
        {
            return _parcel;
        }
        private OnDemandParcel _parcel = new OnDemandParcel();

        /// <summary>
        /// DataContractSerializer runs no field initializers, so the wrapped parcel is made here
        /// before the members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            _parcel = new OnDemandParcel();
        }
    }
}
