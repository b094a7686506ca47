using System;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    public class ChilkatLicenceTests
    {
        [Fact]
        public void SftpAndEmailStopAtTheLicenceCheck()
        {
            // No unlock succeeds against the stub, so each entry point throws this message before
            // any connection is made.
            Assert.Equal("Chilkat license expired", Assert.Throws<Exception>(() => new SftpUtility("127.0.0.1", "u", "p", 22, 1000, 1000)).Message);
            Assert.Equal("Chilkat license expired", Assert.Throws<Exception>(() => new EmailUtility()).Message);
            Assert.Equal("Chilkat license expired", Assert.Throws<Exception>(() => EmailUtility.getSocket()).Message);
        }

        /// <summary>
        /// Bracketed IP literals, plus signs and long top-level domains count as valid. Only the
        /// missing @ fails.
        /// </summary>
        [Theory]
        [InlineData("a.b@example.com", true)]
        [InlineData("x@[10.0.0.1]", true)]
        [InlineData("no-at-sign", false)]
        [InlineData("a@b.museum", true)]
        [InlineData("a+b@example.com", true)]
        public void IsValidEmailChecksTheAddressForm(string address, bool valid)
        {
            Assert.Equal(valid, EmailUtility.isValidEmail(address));
        }
    }
}
