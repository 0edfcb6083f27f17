/*
 * Models one authentication message exchanged with a unit: a one-byte message type, a raw payload,
 * and a flag telling whether that payload is encrypted. All three constructors chain to the last
 * one, so an empty payload, a single status byte and an arbitrary buffer end up in the same
 * fields. Properties have private setters, so instances do not change after construction apart
 * from the payload array's own contents. ToString renders the payload as hex for logging.
 */
using Elmedex.ConEx.Domain.Authentication.Enums;
using Elmedex.ConEx.Domain.Networking.BLE.Serialization;
using System.Linq;

namespace Elmedex.ConEx.Domain.Authentication.Models
{
    /// <summary>
    /// Represents an authentication message received from the unit.
    /// </summary>
    public class AuthenticationMessage : IBleSerializable
    {
        /// <summary>
        /// Gets the type of message.
        /// </summary>
        /// <value>The type of the message.</value>
        public AuthenticationMessageType MessageType { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Elmedex.ConEx.Domain.Authentication.Models.AuthenticationMessage"/> is encrypted
        /// </summary>
        /// <value><c>true</c> if is encrypted; otherwise, <c>false</c>.</value>
        public bool IsEncrypted { get; private set; }

        /// <summary>
        /// Gets the payload of the message.
        /// </summary>
        /// <value>The payload.</value>
        public byte[] Payload { get; private set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="T:Elmedex.ConEx.Domain.Authentication.Models.AuthenticationMessage"/> class.
        /// </summary>
        /// <param name="messageType">The type of the message.</param>
        public AuthenticationMessage(AuthenticationMessageType messageType)
            : this(messageType, new byte[0])
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Elmedex.ConEx.Domain.Authentication.Models.AuthenticationMessage"/> class.
        /// </summary>
        /// <param name="messageType">The type of the message.</param>
        /// <param name="statusByte">A status byte.</param>
        public AuthenticationMessage(AuthenticationMessageType messageType, byte statusByte)
            : this(messageType, new[] { statusByte })
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Elmedex.ConEx.Domain.Authentication.Models.AuthenticationMessage"/> class.
        /// </summary>
        /// <param name="messageType">The type of the message.</param>
        /// <param name="payload">The payload of the message.</param>
        /// <param name="isEncrypted">Indicates whether or not the message is encrypted.</param>
        public AuthenticationMessage(AuthenticationMessageType messageType, byte[] payload, bool isEncrypted = false)
        {
            // The status-byte constructor arrives here with a one-element payload; a negative
            // AuthenticationMessageStatus cast to byte, such as Busy (-1), is stored as 0xFF.
            MessageType = messageType;
            IsEncrypted = isEncrypted;
            // The array reference is stored as given and not validated, so later changes by the
            // caller show through, and a null payload is accepted here but makes ToString throw.
            Payload = payload;
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <returns>The to string.</returns>
        public override string ToString()
        {
            // Each byte becomes two uppercase hex digits with no separator: payload {0x0A, 0xFF}
            // prints Payload=0x0AFF, and an empty payload prints just 0x.
            return string.Format("[AuthenticationMessage: MessageType={0}, IsEncrypted={1}, Payload=0x{2}]", MessageType, IsEncrypted, string.Join("", Payload.Select(x => x.ToString("X2"))));
        }
    }
}
