/*
 * Checks XmlUtility string helpers against a small order document that has a default namespace, an
 * xsi prefix and an XML declaration.
 */
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    public class XmlUtilityTests
    {
        private const string WithNamespaces =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><order xmlns=\"urn:dispatch\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><id>7</id><note xsi:nil=\"true\" /></order>";

        [Fact]
        public void RemoveAllAttributesClearsEveryElement()
        {
            string xml = XmlUtility.RemoveAllAttributes("<a x=\"1\"><b y=\"2\"/><c z=\"3\"><d w=\"4\">t</d></c></a>");

            // Attributes are removed at every depth, and the now-empty element is written as "<b
            // />".
            Assert.Equal("<a><b /><c><d>t</d></c></a>", xml);
        }

        [Fact]
        public void RemoveAllNamespacesLeavesNoNamespaceOrPrefix()
        {
            string xml = XmlUtility.RemoveAllNamespacesFromString(WithNamespaces);

            Assert.DoesNotContain("xmlns", xml);
            Assert.DoesNotContain(":", xml);
            Assert.Contains("<id>7</id>", xml);
            // The xsi prefix is dropped, but the nil attribute itself stays under its local name.
            Assert.Contains("nil=\"true\"", xml);
        }

        [Fact]
        public void DeclarationIsFoundAndDropped()
        {
            Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?>", XmlUtility.GetDeclaration(WithNamespaces));
            // Without a declaration the result is null rather than an empty string.
            Assert.Null(XmlUtility.GetDeclaration("<a />"));

            string xml = XmlUtility.RemoveNameSpacesAndDeclaration(WithNamespaces);
            Assert.DoesNotContain("<?xml", xml);
            Assert.DoesNotContain("xmlns", xml);
        }
    }
}
