using System;
using LordeVan.Utilities.General.Exceptions;

namespace LordeVan.Utilities.General.Example
{
    /// <summary>
    /// Sends an order request through XML and back, then shows the error reply a web service gives
    /// for a missing entity.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Writes an order request to XML and reads it back, then prints an error reply mapped from
        /// an exception type.
        /// </summary>
        public static void Main()
        {
            var request = new OnDemandOrderRequest { orderId = 1042 };
            request.parcels.Add(new OnDemandParcelRequest { pkid = 1, reference = "BOX-A" });
            request.parcels.Add(new OnDemandParcelRequest { pkid = 2, reference = "BOX-B" });

            string xml = SerializationUtility.SerializeToXml(request);
            // The printed values come from the copy read back from XML, so a field the XML round
            // trip drops shows up empty here.
            OnDemandOrder order = SerializationUtility.DeserializeFromXml<OnDemandOrderRequest>(xml).GetUnderlyingOrder();

            Console.WriteLine("order id: " + order.orderId);
            foreach (Parcel parcel in order.parcels)
            {
                Console.WriteLine("parcel reference: " + parcel.reference);
            }

            var error = new EntityDoesNotExistException("Order 1043 was not found.");
            // The reply is chosen by exception type alone. EntityDoesNotExistException gives code
            // 80 and NotFound, and the message becomes detailedMsg.
            var reply = ExceptionMapperUtility.getErrorContainer(error.GetType(), error.Message);
            Console.WriteLine("errorCode: " + reply.errorCode);
            Console.WriteLine("httpStatusCode: " + reply.httpStatusCode);
            Console.WriteLine("generalMsg: " + reply.generalMsg);
            Console.WriteLine("detailedMsg: " + reply.detailedMsg);
        }
    }
}
