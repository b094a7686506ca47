using System;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    public class DateTimeUtilityTests
    {
        /// <summary>
        /// The offset is minutes east of UTC. 10:34:34 at +210 is 07:04:34 UTC, and at -330 it is
        /// 16:04:34 UTC.
        /// </summary>
        [Theory]
        [InlineData(210, "2015-03-18T07:04:34")]
        [InlineData(-330, "2015-03-18T16:04:34")]
        [InlineData(0, "2015-03-18T10:34:34")]
        public void ReadsTheClientDateWithItsOffset(int offset, string utc)
        {
            DateTime date = DateTimeUtility.GetLocalDateTimeKindFromString("2015-03-18 10:34:34", offset);

            Assert.Equal(DateTimeKind.Local, date.Kind);
            Assert.Equal(DateTime.Parse(utc), date.ToUniversalTime());
        }

        [Fact]
        public void AnOffsetThatIsNoNumberLeavesTheDateLocal()
        {
            // A non-numeric offset leaves the time unshifted, as this machine's local time.
            DateTime date = DateTimeUtility.GetLocalDateTimeKindFromString("2015-03-18 10:34:34", "east");

            Assert.Equal(DateTimeKind.Local, date.Kind);
            Assert.Equal(new DateTime(2015, 3, 18, 10, 34, 34), date);
        }
    }
}
