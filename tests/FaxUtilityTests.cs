using System;
using System.IO;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    public class FaxUtilityTests
    {
        /// <summary>
        /// A random server name keeps the outbox folders of different tests apart.
        /// </summary>
        private readonly string server = "fax-" + Guid.NewGuid().ToString("N");
        private readonly string outbox = TestFolders.NewFolder();

        public FaxUtilityTests()
        {
            // Sent faxes land as files under outbox/server/number.
            Environment.SetEnvironmentVariable("FAX_OUTBOX_FOLDER", outbox);
        }

        private string[] Sent(string number)
        {
            return Directory.GetFiles(Path.Combine(outbox, server, number));
        }

        [Fact]
        public void TextIsFaxedAsATextFile()
        {
            // With no attachment, the text itself is sent as a .txt file.
            Assert.True(FaxUtility.send(server, "5551234", "Pickup at dock 4", null));

            string sent = Assert.Single(Sent("5551234"));
            Assert.EndsWith(".txt", sent);
            Assert.Equal("Pickup at dock 4", File.ReadAllText(sent));
        }

        [Fact]
        public void AttachmentIsFaxedAndAMissingOneFails()
        {
            string attachment = Path.Combine(TestFolders.NewFolder(), "waybill.pdf");
            File.WriteAllBytes(attachment, new byte[] { 37, 80, 68, 70 });

            // With an attachment, its bytes are sent and the text is not.
            Assert.True(FaxUtility.send(server, "5550000", "ignored", attachment));
            Assert.Equal(new byte[] { 37, 80, 68, 70 }, File.ReadAllBytes(Assert.Single(Sent("5550000"))));

            // A missing attachment gives false rather than an exception.
            Assert.False(FaxUtility.send(server, "5550001", "ignored", attachment + ".missing"));
        }
    }
}
