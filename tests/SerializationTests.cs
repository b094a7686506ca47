/*
 * Checks XML serialization round trips, refusal of a document type definition, and deep copying,
 * all with OnDemandParcel, which these tests expect to compare by value.
 */
using System;
using System.Xml;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void ContractRoundTripsThroughXml()
        {
            var parcel = new OnDemandParcel { pkid = 3, reference = "BOX-A", weight = 12 };

            foreach (bool format in new[] { false, true })
            {
                string xml = SerializationUtility.SerializeToXml(parcel, format);
                // Formatted output indents child elements with a newline and a tab; unformatted
                // output has none.
                Assert.Equal(format, xml.Contains("\n\t<"));
                Assert.Equal(parcel, SerializationUtility.DeserializeFromXml<OnDemandParcel>(xml));
            }
        }

        [Fact]
        public void XmlWithADtdIsRefused()
        {
            const string xml = "<?xml version=\"1.0\"?><!DOCTYPE OnDemandParcel [<!ENTITY x \"BOX\">]><OnDemandParcel><reference>&x;</reference></OnDemandParcel>";

            // The serializer wraps the reader's XmlException about the DTD in an
            // InvalidOperationException.
            var refused = Assert.Throws<InvalidOperationException>(() => SerializationUtility.DeserializeFromXml<OnDemandParcel>(xml));
            Assert.IsType<XmlException>(refused.InnerException);
        }

        [Fact]
        public void DeepCopyGivesAnEqualNewObject()
        {
            var parcel = new OnDemandParcel { pkid = 3, reference = "BOX-A" };

            OnDemandParcel copy = GeneralUtility.DeepCopy(parcel);

            Assert.Equal(parcel, copy);
            // Equal by value, yet a distinct instance.
            Assert.NotSame(parcel, copy);
        }
    }
}
