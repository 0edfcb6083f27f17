/*
 * Holds one symmetric key per connected BLE device in memory. It uses that key to turn plaintext
 * into a serialized EncryptedMessage frame and back. SetEncryptionKey must run for a device before
 * Encrypt or Decrypt, because without a key both throw ArgumentException.
 */
using Elmedex.ConEx.Domain.Authentication.Models;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Encryption;
using System;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Networking.BLE.Security
{
    public class BleEncryptionService : IBleEncryptionService
    {
        /// <summary>
        /// Lookup relies on the device object's equality, so the same device instance or an equal
        /// one must be passed each time.
        /// </summary>
        private readonly IDictionary<IConnectedBleDevice, byte[]> _encryptionKeys;
        private readonly IEncryptionService _cipher;
        private readonly IBleSerializationFactory _bleSerializationFactory;

        public BleEncryptionService(IEncryptionService cipher, IBleSerializationFactory bleSerializationFactory)
        {
            _cipher = cipher;
            _bleSerializationFactory = bleSerializationFactory;

            _encryptionKeys = new Dictionary<IConnectedBleDevice, byte[]>();
        }

        public void SetEncryptionKey(IConnectedBleDevice bleDevice, byte[] encryptionKey)
        {
            // Replaces any key already set for the device.
            _encryptionKeys[bleDevice] = encryptionKey;
        }

        public byte[] Encrypt(IConnectedBleDevice bleDevice, byte[] data)
        {
            if (!_encryptionKeys.TryGetValue(bleDevice, out var key))
            {
                throw new ArgumentException("No encryption key found for the device.");
            }

            var encryptedMessage = new EncryptedMessage(_cipher.Encrypt(key, data));

            // The ciphertext is framed by the serialization factory before it is returned.
            return _bleSerializationFactory.Serialize(encryptedMessage);
        }

        public byte[] Decrypt(IConnectedBleDevice bleDevice, byte[] data)
        {
            if (!_encryptionKeys.TryGetValue(bleDevice, out var key))
            {
                throw new ArgumentException("No encryption key found for the device.");
            }

            // The frame is unpacked first, and only its payload reaches the cipher.
            var encryptedMessage = _bleSerializationFactory.Deserialize<EncryptedMessage>(data);

            var decrypted = _cipher.Decrypt(key, encryptedMessage.Payload);

            return decrypted;
        }
    }
}
