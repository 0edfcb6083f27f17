/*
 * Checks the byte helpers used on BLE traffic and two domain types read from it: integer encoding,
 * resizing arrays to a fixed width, spotting an error reply, splitting a serial number, and
 * holding back a characteristic's initializer until the needed protection level is reached. Each
 * test builds its input inline and shares no state.
 */
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Extensions;
using Xunit;

namespace Elmedex.Tests.ConExDomain
{
    public class BleBytesTests
    {
        [Fact]
        public void Int_values_travel_big_endian()
        {
            // 0x01020304 must come out most significant byte first; a negative value must read
            // back unchanged, so the sign survives the round trip.
            var bytes = 0x01020304.GetBytes();

            Assert.Equal(new byte[] { 1, 2, 3, 4 }, bytes);
            Assert.Equal(-2, (-2).GetBytes().GetIntValue());
        }

        /// <summary>
        /// Shorter input gains zeros at the front and longer input loses its leading bytes, so the
        /// value stays right-aligned at the new size.
        /// </summary>
        [Theory]
        [InlineData(new byte[] { 1, 2, 3 }, 5, new byte[] { 0, 0, 1, 2, 3 })]
        [InlineData(new byte[] { 0, 9, 8, 7 }, 3, new byte[] { 9, 8, 7 })]
        public void CopyToSize_pads_or_drops_leading_bytes(byte[] raw, int size, byte[] expected)
        {
            Assert.Equal(expected, raw.CopyToSize(size));
        }

        /// <summary>
        /// An empty reply or the lone byte 0xFF counts as an error; 0xFF followed by more data does
        /// not.
        /// </summary>
        [Theory]
        [InlineData(new byte[0], true)]
        [InlineData(new byte[] { 0xFF }, true)]
        [InlineData(new byte[] { 0xFF, 0x01 }, false)]
        public void Error_reply_is_empty_or_single_ff(byte[] data, bool expected)
        {
            Assert.Equal(expected, data.IsError());
        }

        [Fact]
        public void Serial_number_reads_from_its_17_characters()
        {
            // In "17123A0042ABCD1XY" the year is the first two characters and the part number the
            // four starting at index 10; ToString gives back all 17.
            var serial = ElmedexSerialNumber.FromString("17123A0042ABCD1XY");

            Assert.Equal("17", serial.Year);
            Assert.Equal("ABCD", serial.PartNumber);
            Assert.Equal("17123A0042ABCD1XY", serial.ToString());
        }

        [Fact]
        public void Protected_characteristic_waits_for_protected_level()
        {
            var initialized = 0;
            // The initializer only counts calls. With Open it does not run and the state converts
            // to false; with All it runs, and only once.
            var state = new CharacteristicState { ProtectionLevel = CharacteristicProtectionLevel.Protected, Initializer = (s, t) => initialized++ };

            state.Initialize(CharacteristicProtectionLevel.Open, default);
            Assert.False(state);
            state.Initialize(CharacteristicProtectionLevel.All, default);
            Assert.True(state);
            Assert.Equal(1, initialized);
        }
    }
}
