/*
 * Wraps an OnDemandOrder so that a request carries only the order id and a list of parcel
 * requests. orderId reads and writes straight through to the wrapped order. GetUnderlyingOrder
 * attaches the converted parcels and hands the order back, with every other field left at its
 * constructor defaults.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [DataContract(Namespace = "")]
    public class OnDemandOrderRequest : SyradexBase
    {

        /// <summary>
        /// This property stores nothing itself; the value lives in _Order, so _Order must exist
        /// before the serializer sets this property.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal orderId
        {
            get
            {
                return _Order.orderId;
            }
            set
            {
                _Order.orderId = value;
            }
        }

        [DataMember(IsRequired = true)]
        public OnDemandParcelRequests parcels
        {
            get
            {
                return _Parcels;
            }
            set
            {
                _Parcels = value;
            }
        }


        private OnDemandOrder _Order = new OnDemandOrder();
        private OnDemandParcelRequests _Parcels = new OnDemandParcelRequests();

        /// <summary>
        /// DataContractSerializer runs no field initializers, so the wrapped objects are made here
        /// before the members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            _Order = new OnDemandOrder();
            _Parcels = new OnDemandParcelRequests();
        }

        /// <summary>
        /// Each call builds a fresh OnDemandParcels from the current requests and assigns it to the
        /// same _Order instance, so an order returned earlier sees the change. The parcels inside
        /// are the very objects the requests wrap, not copies.
        /// </summary>
        public OnDemandOrder GetUnderlyingOrder()
        {
            _Order.parcels = _Parcels.GetUnderlyingObject();
            return _Order;
        }

    }
}
