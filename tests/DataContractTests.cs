using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects;
using LordeVan.Utilities.General.ClassObjects.Web.Request;
using Xunit;
using Simplified = LordeVan.Utilities.General.Simplified;

namespace LordeVan.Utilities.General.Tests
{
    public class DataContractTests
    {
        /// <summary>
        /// Round trip through DataContractSerializer, the same path a WCF service takes.
        /// </summary>
        private static T OverTheWire<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        private static OnDemandOrderRequest NewRequest()
        {
            var request = new OnDemandOrderRequest { orderId = 1042 };
            request.parcels.Add(new OnDemandParcelRequest { pkid = 1, reference = "BOX-A", reference2 = "R2" });
            request.parcels.Add(new OnDemandParcelRequest { pkid = 2, reference = "BOX-B" });
            return request;
        }

        [Fact]
        public void OrderRequestIsReadBackByBothSerializers()
        {
            // Both serializers must keep the ids and the parcel order. The second parcel leaves
            // reference2 unset, so a null member must survive too.
            foreach (OnDemandOrderRequest read in new[] { OverTheWire(NewRequest()), SerializationUtility.DeserializeFromXml<OnDemandOrderRequest>(SerializationUtility.SerializeToXml(NewRequest())) })
            {
                OnDemandOrder order = read.GetUnderlyingOrder();

                Assert.Equal(1042, order.orderId);
                Assert.Equal(2, order.parcels.Count);
                Assert.Equal(1, order.parcels[0].pkid);
                Assert.Equal("BOX-A", order.parcels[0].reference);
                Assert.Equal("R2", order.parcels[0].reference2);
                Assert.Equal(2, order.parcels[1].pkid);
                Assert.Equal("BOX-B", order.parcels[1].reference);
            }
        }

        [Fact]
        public void OrderRequestCarriesTheDestinationBarcodeAndTheOriginEmail()
        {
            // Only the destination barcode and the origin contact email are checked to survive the
            // trip.
            Assert.Equal("D-1", OverTheWire(new OrderRequest { OriginAddressBarcode = "O-1", DestAddressBarcode = "D-1" }).DestAddressBarcode);
            Assert.Equal("o@example.com", OverTheWire(new OrderRequestOrigin { ContactEmail = "o@example.com" }).ContactEmail);
        }

        [Fact]
        public void SimplifiedRouteStopAndParcelsTravel()
        {
            var stop = new Simplified.RouteStop { pkid = 5, routeId = "R-12" };
            stop.statusCodes.Add(new Simplified.RouteStatusCode { pkid = 9, orsid = 5, statusCode = "DL", statusComment = "left at door" });
            stop.parcels.Add(new Simplified.Parcel { pkid = 3, reference = "BOX-C" });

            // Nested statusCodes and parcels lists must come back. The constructor creates them,
            // because the test calls Add without assigning them.
            Simplified.RouteStop read = OverTheWire(stop);

            Assert.Equal("R-12", read.routeId);
            Assert.Equal("left at door", Assert.Single(read.statusCodes).statusComment);
            Assert.Equal("BOX-C", Assert.Single(read.parcels).reference);

            // Parcels is a collection type, so it must serialize as a list on its own, not only
            // inside a stop.
            var parcels = new Simplified.Parcels { new Simplified.Parcel { pkid = 4, reference = "BOX-D" } };
            Assert.Equal("BOX-D", Assert.Single(OverTheWire(parcels)).reference);
        }

        [Fact]
        public void RouteStopStatusFollowsItsTimes()
        {
            // No times gives OPEN, an arrival time gives ARRIVED, and a completed time gives
            // COMPLETED.
            var stop = new RouteStop();
            Assert.Equal("OPEN", stop.routeStopStatus);

            stop.arrivalTime = new DateTime(2015, 3, 18, 10, 0, 0);
            Assert.Equal("ARRIVED", stop.routeStopStatus);

            stop.completedTime = new DateTime(2015, 3, 18, 10, 5, 0);
            // The status is checked after the round trip, so it must still follow from the times
            // read back.
            Assert.Equal("COMPLETED", OverTheWire(stop).routeStopStatus);
        }

        [Fact]
        public void StatusCodeTypeTravelsByName()
        {
            var code = new StatusCode { exceptionID = "DMG", exceptionDesc = "Damaged", exceptionTypeIDEnum = StatusCodeType.Parcel };

            Assert.Equal(StatusCodeType.Parcel, OverTheWire(code).exceptionTypeIDEnum);
            // exceptionTypeID takes only names defined in StatusCodeType. Any other name throws.
            Assert.ThrowsAny<Exception>(() => code.exceptionTypeID = "Pallet");
        }

        [Fact]
        public void SyradexBaseComparesByJson()
        {
            var parcel = new OnDemandParcel { pkid = 3, reference = "BOX-A" };

            // ToString gives JSON. Equals holds only for the same type with the same JSON.
            Assert.Equal("{", parcel.ToString().Substring(0, 1));
            Assert.Contains("\"reference\":\"BOX-A\"", parcel.ToString());
            Assert.True(parcel.Equals(new OnDemandParcel { pkid = 3, reference = "BOX-A" }));
            Assert.False(parcel.Equals(new OnDemandParcel { pkid = 3, reference = "BOX-B" }));
            Assert.False(parcel.Equals(new RouteParcel { pkid = 3, reference = "BOX-A" }));
            // The set keeps one entry, so GetHashCode must agree with the JSON-based Equals.
            Assert.Single(new HashSet<OnDemandParcel> { parcel, new OnDemandParcel { pkid = 3, reference = "BOX-A" } });
        }

        [Fact]
        public void GeopointAndAddressConvert()
        {
            // The string is "latitude,longitude", and ToString writes back the same form.
            Geopoint point = Geopoint.getGeopointFromPoints("43.65,-79.38");
            Assert.Equal(43.65m, point.latitude);
            Assert.Equal(-79.38m, point.longitude);
            Assert.Equal("43.65,-79.38", point.ToString());

            var address = new UnvalidatedAddress { streetAddress1 = "1 King St", streetAddress2 = "Unit 4", city = "Toronto", province = "ON", postalCode = "M5H 1A1", countryCode = "CA", completeAddress = "ignored" };
            // completeAddress is not carried over, and geocode stays null.
            var validated = address.toValidatedAddress();
            Assert.Equal(new[] { "1 King St", "Unit 4", "Toronto", "ON", "M5H 1A1", "CA" },
                new[] { validated.streetAddress1, validated.streetAddress2, validated.city, validated.province, validated.postalCode, validated.countryCode });
            Assert.Null(validated.geocode);
        }
    }
}
