/*
 * Reads advertised manufacturer bytes into the ElmedexManufacturerData struct by marshalling: two
 * bytes of company id followed by the 17 ASCII serial characters.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Networking.BLE;
using Xunit;

namespace Elmedex.Tests.ConExDomain
{
    public class ManufacturerDataTests
    {
        [Fact]
        public void Advertised_bytes_give_company_id_and_serial()
        {
            // Company id 1073 (0x0431) low byte first, as the scan record is flattened, then the serial.
            var bytes = new byte[] { 0x31, 0x04 }.Concat(Encoding.ASCII.GetBytes("18086A00733676EAD")).ToArray();

            // The struct must take exactly 19 bytes, 2 for the id and 17 for the serial, with no
            // padding, so the bytes line up field for field.
            Assert.Equal(bytes.Length, Marshal.SizeOf(typeof(ElmedexManufacturerData)));
            var data = bytes.Deserialize<ElmedexManufacturerData>();

            Assert.Equal(1073, data.BleSignatureId);
            Assert.Equal("3676", data.SerialNumber.PartNumber);
            Assert.Equal("18086A00733676EAD", data.SerialNumber.ToString());
        }
    }
}
