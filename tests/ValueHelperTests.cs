/*
 * Covers small helpers of GeneralUtility, EnumUtility, ConversionUtility, StringUtility and
 * StringBuilderUtility through direct calls with fixed inputs.
 */
using System;
using System.Linq;
using System.Text;
using LordeVan.Utilities.General.ClassObjects;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    public class ValueHelperTests
    {
        /// <summary>
        /// Words are trimmed and read without regard to case, so " YES " gives true and " f" gives
        /// false whatever the default; "maybe" and the empty string give the default because the
        /// throw flag is false.
        /// </summary>
        [Theory]
        [InlineData(" YES ", false, true)]
        [InlineData(" f", true, false)]
        [InlineData("maybe", true, true)]
        [InlineData("", false, false)]
        public void ParseStringToBoolReadsWordsOrGivesTheDefault(string text, bool defaultValue, bool expected)
        {
            Assert.Equal(expected, GeneralUtility.ParseStringToBool(text, false, defaultValue));
        }

        [Fact]
        public void ParseStringToBoolThrowsOnEmptyWhenAsked()
        {
            // Assert.Throws matches the exact type, so the helper must throw Exception itself
            // rather than a subclass.
            Assert.Throws<Exception>(() => GeneralUtility.ParseStringToBool(null, true));
        }

        [Fact]
        public void IsNumericAcceptsOnlyInt32Text()
        {
            Assert.True(GeneralUtility.IsNumeric(" -12 "));
            Assert.False(GeneralUtility.IsNumeric("3.5"));
            // Larger than Int32.MaxValue, 2147483647.
            Assert.False(GeneralUtility.IsNumeric("99999999999"));
        }

        [Fact]
        public void SanitizeForSqlDoublesQuotes()
        {
            Assert.Equal("O''Brien''s", GeneralUtility.SanitizeForSQL("O'Brien's"));
            Assert.Equal(string.Empty, GeneralUtility.SanitizeForSQL(null));
        }

        [Fact]
        public void EnumParseIgnoresCaseAndRejectsUnknownNames()
        {
            Assert.Equal(StatusCodeType.Both, EnumUtility.Parse<StatusCodeType>("bOTH"));
            Assert.Throws<ArgumentException>(() => EnumUtility.Parse<StatusCodeType>("Pallet"));
        }

        [Fact]
        public void MetersBecomeMiles()
        {
            // One international mile is 1609.344 meters, so the decimal result is exactly 1.
            Assert.Equal(1m, ConversionUtility.converMetersToMiles(1609.344m));
        }

        [Fact]
        public void RandomCodeHasTheLengthAndAlphabetAsked()
        {
            string code = StringUtility.getRandomAlphanumericString(64);

            Assert.Equal(64, code.Length);
            Assert.True(code.All(c => (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')), code);
        }

        [Fact]
        public void AppendDataSeparatesOnlyPastMinLength()
        {
            var sb = new StringBuilder("To: ");

            // Trace: "To: " has length 4, which is not past 4, so "Ann" is added bare; the empty
            // string adds nothing; at length 7 "Bob" gets the ", " separator first.
            StringBuilderUtility.appendData(sb, "Ann", 4, ", ");
            StringBuilderUtility.appendData(sb, "", 4, ", ");
            StringBuilderUtility.appendData(sb, "Bob", 4, ", ");

            Assert.Equal("To: Ann, Bob", sb.ToString());
        }
    }
}
