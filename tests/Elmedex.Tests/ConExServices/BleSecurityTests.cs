/*
 * Exercises the phone side of BLE security against firmware-side counterparts built from the same
 * key, signature and cipher services: anonymous and signed ECDH key exchange, per-device message
 * encryption, and encryption of authentication messages. BleSecurityService sits on an in-memory
 * store, so whatever it persists for a serial lives only as long as that service instance. Each
 * test creates its own service, and xUnit makes a fresh class instance per test, so nothing
 * carries over between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Authentication.Enums;
using Elmedex.ConEx.Domain.Authentication.Models;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE.Security;
using Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges;
using Org.BouncyCastle.Security;
using Xunit;

namespace Elmedex.Tests.ConExServices
{
    public class BleSecurityTests
    {
        /// <summary>
        /// Dictionary-backed ISecureStorage; a missing key reads as null instead of throwing.
        /// </summary>
        class MemoryStorage : ISecureStorage
        {
            readonly Dictionary<string, string> _values = new Dictionary<string, string>();
            public string GetValue(string key) => _values.TryGetValue(key, out var value) ? value : null;
            public void SetValue(string key, string value) => _values[key] = value;
            public void RemoveValue(string key) => _values.Remove(key);
        }

        /// <summary>
        /// Every exchange and cipher in these tests shares these three instances.
        /// </summary>
        readonly ECKeyGenerationService _keyGen = new ECKeyGenerationService("secp256r1", null);
        readonly ECDSASignatureService _signer = new ECDSASignatureService("SHA256withECDSA", null);
        readonly EncryptionService _cipher = new EncryptionService("AES/CBC/ZEROBYTEPADDING", null);

        /// <summary>
        /// The two factories give the service its mobile-side exchanges: a fresh anonymous one, or
        /// an authenticated one built over the key the service hands it.
        /// </summary>
        BleSecurityService CreateSecurityService() => new BleSecurityService(
            new BaseContext { PartyId = "party-1" }, new MemoryStorage(), null, _keyGen, _signer,
            () => new AnonymousKeyExchange.Mobile("ECDH", _keyGen, null),
            key => new AuthenticatedKeyExchange.Mobile("ECDH", _keyGen, null, _signer, key));

        [Fact]
        public void Anonymous_exchange_gives_phone_and_unit_the_same_key()
        {
            using (var phone = CreateSecurityService().CreateAnonymousKeyExchange())
            using (var unit = new AnonymousKeyExchange.Firmware("ECDH", _keyGen, null))
            {
                // Each side derives the key from the other's public data; both results must be 32
                // bytes and equal for phone and unit to talk under one key.
                var phoneKey = phone.CalculateSharedKey(unit.GetPublicData());
                var unitKey = unit.CalculateSharedKey(phone.GetPublicData());

                Assert.Equal(32, phoneKey.Length);
                Assert.Equal(phoneKey, unitKey);
            }
        }

        [Fact]
        public void Paired_phone_signs_its_exchange_and_the_unit_rejects_altered_data()
        {
            var security = CreateSecurityService();
            // The request persists data for "SN1", cleared at the end. The phone's public key sits
            // in the request after its first 32 bytes, PublicKeySize bytes long.
            var certificate = security.GenerateCertificateRequest("SN1");
            var phonePublicKey = _keyGen.DecodePublicKey(certificate.Skip(32).Take(_keyGen.PublicKeySize).ToArray());

            Assert.True(security.TryCreateAuthenticatedKeyExchange("SN1", out var phone));
            using (phone)
            using (var unit = new AuthenticatedKeyExchange.Firmware("ECDH", _keyGen, null, _signer, phonePublicKey))
            {
                var phoneData = phone.GetPublicData();
                Assert.Equal(phone.CalculateSharedKey(unit.GetPublicData()), unit.CalculateSharedKey(phoneData));

                // Flipping one bit of the phone's signed data must make verification throw rather
                // than yield a different key.
                phoneData[70] ^= 0x01;
                Assert.Throws<SignatureException>(() => unit.CalculateSharedKey(phoneData));
            }

            // Once the persisted data for the serial is gone, no authenticated exchange can be
            // made for it.
            security.ClearPersistedData("SN1");
            Assert.False(security.TryCreateAuthenticatedKeyExchange("SN1", out _));
        }

        [Fact]
        public void Device_messages_round_trip_under_that_device_key_only()
        {
            var encryption = new BleEncryptionService(_cipher, new BleSerializationFactory());
            // Each Recorder proxy is a distinct object, so the two devices differ only by
            // identity, and only the first gets a key.
            var device = Recorder<IConnectedBleDevice>.Create().Instance;
            var other = Recorder<IConnectedBleDevice>.Create().Instance;
            // A 32-byte key holding the bytes 1 through 32.
            encryption.SetEncryptionKey(device, Enumerable.Range(1, 32).Select(i => (byte)i).ToArray());
            var data = new byte[] { 7, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17 };

            var sent = encryption.Encrypt(device, data);

            // Block padding can make the cipher text longer than the 19-byte input, so only its
            // first 19 bytes are compared.
            Assert.NotEqual(data, sent.Take(data.Length));
            Assert.Equal(data, encryption.Decrypt(device, sent));
            // A device with no key set cannot encrypt, so one device's key never serves another.
            Assert.Throws<ArgumentException>(() => encryption.Encrypt(other, data));
        }

        [Fact]
        public void Authentication_payload_keeps_its_trailing_zero_bytes_through_padding()
        {
            var encrypter = new AuthenticationMessageEncrypter(_cipher);
            var key = Enumerable.Range(0, 32).Select(i => (byte)(i * 3)).ToArray();
            // The two trailing zeros look just like zero-byte padding; getting all five bytes back
            // shows decryption does not trim them.
            var payload = new byte[] { 9, 8, 7, 0, 0 };

            var encrypted = encrypter.Encrypt(key, new AuthenticationMessage(AuthenticationMessageType.RequestAuthKeyExchange, payload, false));
            var decrypted = encrypter.Decrypt(key, encrypted);

            Assert.True(encrypted.IsEncrypted);
            Assert.Equal(payload, decrypted.Payload);
        }
    }
}
