/*
 * Verifies that SoftwareVersion turns version text into numbers, orders versions by those numbers
 * through CompareTo and the operators, and converts to and from text.
 */
using Elmedex.ConEx.Domain.Models;
using Xunit;

namespace Elmedex.Tests.ConExDomain
{
    public class SoftwareVersionTests
    {
        /// <summary>
        /// Text order would put "1.10.0" before "1.9.9999"; numeric order puts 10 above 9. A
        /// leading "v" is ignored, and "2.4.1 (57)" still ranks below "2.4.2".
        /// </summary>
        [Theory]
        [InlineData("v1.7.9190", "1.5.8206", 1)]
        [InlineData("1.10.0", "1.9.9999", 1)]
        [InlineData("1.3.7332", "v1.3.7332", 0)]
        [InlineData("2.4.1 (57)", "2.4.2", -1)]
        public void Versions_order_by_number_not_text(string left, string right, int expected)
        {
            var l = new SoftwareVersion(left);
            var r = new SoftwareVersion(right);

            Assert.Equal(expected, l.CompareTo(r));
            Assert.Equal(expected > 0, l > r);
            Assert.Equal(expected >= 0, l >= r);
            Assert.Equal(expected == 0, l == r);
        }

        [Fact]
        public void Unread_firmware_reads_as_zero_and_round_trips_through_text()
        {
            // The firmware page falls back to the recipe version when the text is "0.0.0".
            Assert.Equal("0.0.0", (string)new SoftwareVersion(null));
            // The string converts back to SoftwareVersion implicitly, so the check below shows the
            // text form drops the "v" and survives a second parse.
            SoftwareVersion parsed = (string)new SoftwareVersion("v1.2.7222");
            Assert.Equal("1.2.7222", (string)parsed);
            // A null version ranks below any parsed one.
            Assert.True((SoftwareVersion)null < parsed);
        }
    }
}
