/*
 * Prepares authentication messages for the injected cipher. Encrypt prefixes the payload with its
 * length as two big-endian bytes and encrypts the result. Decrypt reverses this, using that prefix
 * to cut the plaintext back to its declared size. Each direction returns a message that is already
 * in the target state unchanged, judged by its IsEncrypted flag.
 */
using Elmedex.ConEx.Domain.Authentication.Models;
using Elmedex.ConEx.Services.Encryption;
using System;

namespace Elmedex.ConEx.Services.Networking.BLE.Security
{
    public class AuthenticationMessageEncrypter : IAuthenticationMessageEncrypter
    {
        private readonly IEncryptionService _cipher;

        public AuthenticationMessageEncrypter(IEncryptionService bleSecurityService)
        {
            _cipher = bleSecurityService;
        }

        public AuthenticationMessage Encrypt(byte[] key, AuthenticationMessage message)
        {
            // If the message is already encrypted, just return it
            if (message.IsEncrypted)
            {
                return message;
            }

            // Add 2 bytes for payload length
            var data = new byte[message.Payload.Length + 2];

            var messageLength = message.Payload.Length;

            // Big-endian length prefix: a 300-byte payload gives 0x01, then 0x2C.
            data[0] = (byte)((messageLength >> 8) & 0xFF);
            data[1] = (byte)(messageLength & 0xFF);

            Buffer.BlockCopy(message.Payload, 0, data, 2, message.Payload.Length);

            var encryptedPayloadData = _cipher.Encrypt(key, data);

            // Flagged as encrypted, so a repeated Encrypt call on the result returns it as is.
            return new AuthenticationMessage(message.MessageType, encryptedPayloadData, true);
        }

        public AuthenticationMessage Decrypt(byte[] key, AuthenticationMessage message)
        {
            // If the message is not encrypted, just return it
            if (!message.IsEncrypted)
            {
                return message;
            }

            var payloadData = _cipher.Decrypt(key, message.Payload);

            // An empty decryption result yields a message carrying only the type.
            if (payloadData.Length == 0)
            {
                return new AuthenticationMessage(message.MessageType);
            }

            var messageLength = (payloadData[0] << 8) | payloadData[1];
            var messageData = new byte[messageLength];

            // Copies at most the bytes present after the prefix. A prefix of 10 with 8 bytes
            // behind it copies 8 and leaves the last 2 as zero, and any bytes beyond the declared
            // length are dropped.
            Buffer.BlockCopy(payloadData, 2, messageData, 0, Math.Min(messageData.Length, payloadData.Length - 2));

            return new AuthenticationMessage(message.MessageType, messageData, false);
        }
    }
}
