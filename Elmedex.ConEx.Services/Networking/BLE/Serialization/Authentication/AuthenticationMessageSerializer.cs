/*
 * Converts authentication messages to and from their wire form, where byte 0 is the message type
 * and byte 1 the encrypted flag. Encrypted messages put a big-endian payload length in bytes 2 and
 * 3 and the payload from byte 4. Plain messages leave bytes 2 and 3 as zero, put the length in
 * bytes 4 and 5 and the payload from byte 6.
 */
using Elmedex.ConEx.Domain.Authentication.Enums;
using Elmedex.ConEx.Domain.Authentication.Models;
using System.Linq;

namespace Elmedex.ConEx.Services.Networking.BLE.Serialization.Authentication
{
    public class AuthenticationMessageSerializer : IBleSerializer<AuthenticationMessage>
    {
        public AuthenticationMessage Deserialize(byte[] data)
        {
            if (data == null || !data.Any())
            {
                // Null or empty input yields null rather than an exception. Input shorter than its
                // header throws IndexOutOfRangeException when indexed.
                return null;
            }

            var type = (AuthenticationMessageType)data[0];

            // Any nonzero flag byte counts as encrypted.
            var isEncrypted = data[1] > 0;

            int payloadLength;
            var payloadOffset = 0;
            if (isEncrypted)
            {
                // Length bytes 0x01, 0x00 give 256.
                payloadLength = (ushort)((data[2] << 8) | data[3]);
                payloadOffset = 4;
            }
            else
            {
                payloadLength = (ushort)((data[4] << 8) | data[5]);
                payloadOffset = 6;
            }
            // A declared length running past the end throws, while extra trailing bytes are
            // ignored.
            if (payloadOffset + payloadLength > data.Length)
            {
                throw new System.IndexOutOfRangeException(string.Format("Cannot deserialize authentication message with payload of size {0} from data with size {1}.", payloadLength, data.Length));
            }

            var payload = new byte[payloadLength];
            // A zero-length payload skips the copy.
            if (payload.Any())
            {
                System.Buffer.BlockCopy(data, payloadOffset, payload, 0, payloadLength);
            }
            
            return new AuthenticationMessage(type, payload, isEncrypted);
        }

        public byte[] Serialize(AuthenticationMessage message)
        {

            var lengthByte0 = (byte)((message.Payload.Length >> 8) & 0xFF);
            var lengthByte1 = (byte)(message.Payload.Length & 0xFF);

            int offset;
            byte[] result;
            if (message.IsEncrypted)
            {
                result = new byte[message.Payload.Length + 4];
                // Serialize writes the flag as exactly 0x01 or 0x00.
                result[1] = 0x01;
                result[2] = lengthByte0;
                result[3] = lengthByte1;
                offset = 4;
            }
            else
            {
                result = new byte[message.Payload.Length + 6];
                // Bytes 2 and 3 stay zero in the plain layout.
                result[1] = 0x00;
                result[4] = lengthByte0;
                result[5] = lengthByte1;
                offset = 6;
            }

           
            result[0] = (byte)message.MessageType;

            System.Buffer.BlockCopy(message.Payload, 0, result, offset, message.Payload.Length);

            return result;
        }
    }
}
