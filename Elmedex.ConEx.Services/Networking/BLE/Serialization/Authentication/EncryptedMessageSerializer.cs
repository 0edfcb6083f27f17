/*
 * Frames encrypted payloads as the marker bytes 0x55 and 0xAA, a big-endian two-byte payload
 * length, then the payload. Deserialize takes the length from bytes 2 and 3 and does not read the
 * marker bytes.
 */
using Elmedex.ConEx.Domain.Authentication.Models;
using System.Linq;

namespace Elmedex.ConEx.Services.Networking.BLE.Serialization.Authentication
{
    public class EncryptedMessageSerializer : IBleSerializer<EncryptedMessage>
    {
        public EncryptedMessage Deserialize(byte[] data)
        {
            if (data == null || !data.Any())
            {
                // Null or empty input yields null.
                return null;
            }

            var length = (ushort)((data[2] << 8) | data[3]);

            // A 10-byte input declaring length 7 throws, since only 6 bytes follow the header.
            if (length > data.Length - 4)
            {
                throw new System.IndexOutOfRangeException(
                    string.Format("Cannot deserialize encrypted message with payload of length {0} from data with length {1}.", length, data.Length));
            }

            var payload = new byte[length];
            if (payload.Any())
            {
                System.Buffer.BlockCopy(data, 4, payload, 0, payload.Length);
            }

            return new EncryptedMessage(payload);
        }

        public byte[] Serialize(EncryptedMessage message)
        {
            var result = new byte[message.Payload.Length + 4];
            result[0] = 0x55;
            result[1] = 0xAA;

            var byte2 = (byte)((message.Payload.Length >> 8) & 0xFF);
            var byte3 = (byte)(message.Payload.Length & 0xFF);

            result[2] = byte2;
            result[3] = byte3;

            System.Buffer.BlockCopy(message.Payload, 0, result, 4, message.Payload.Length);

            return result;
        }
    }
}
