/*
 * Wraps a raw encrypted Bluetooth payload so it can be handled as an IBleSerializable. This type
 * performs no encryption or decryption itself, and it stores the given array by reference without
 * checks, so a null payload is accepted.
 */
using Elmedex.ConEx.Domain.Networking.BLE.Serialization;

namespace Elmedex.ConEx.Domain.Authentication.Models
{
    /// <summary>
    /// Represents an encrypted bluetooth message.
    /// This message is encrypted/decrypted with an ephemeral key.
    /// This message may also contain an authentication message
    /// </summary>
    public class EncryptedMessage : IBleSerializable
    {
        /// <summary>
        /// Gets the payload.
        /// </summary>
        /// <value>The payload.</value>
        public byte[] Payload { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EncryptedMessage"/> class.
        /// </summary>
        /// <param name="payload">Payload.</param>
        public EncryptedMessage(byte[] payload)
        {
            Payload = payload;
        }
    }
}
