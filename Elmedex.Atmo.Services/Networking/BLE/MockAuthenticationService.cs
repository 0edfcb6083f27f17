/*
 * Simulates, in memory, the device side of a BLE authentication exchange. A client writes a
 * serialized AuthenticationMessage to the tx characteristic; HandleTxBuffer deserializes it,
 * dispatches on its type, serializes the reply and pushes it as a notification on the rx
 * characteristic. The handlers share _sharedKey and _certificate between calls, so the request
 * order matters: a key exchange must set the key before any verify or certificate message can be
 * decrypted, and AuthKeyExchangeInit must store the certificate before AuthKeyExchange parses it.
 * Two static flags let callers force Timeout or ParameterOutOfBounds statuses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Authentication.Enums;
using Elmedex.ConEx.Domain.Authentication.Models;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE.Security;
using Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    public class MockAuthenticationService : MockBleService
    {
        private readonly IConnectedBleDevice _bleDevice;
        private readonly IBleSecurityService _bleSecurityService;
        private readonly IBleSerializationFactory _bleSerializationFactory;
        private readonly IAuthenticationMessageEncrypter _authenticationMessageEncrypter;
        private readonly ILogger _logger;
        private readonly IKeyGenerationService _keyGen;
        private readonly ISignatureService _signer;
        private readonly IHashingService _digest;
        /// <summary>
        /// The characteristic clients write requests into; it is the only one given a write
        /// handler.
        /// </summary>
        private MockCharacteristic _txBuffer;
        /// <summary>
        /// Replies go out through this characteristic's Notify rather than through reads.
        /// </summary>
        private MockNotifyCharacteristic _rxBuffer;
        /// <summary>
        /// Replaced by each anonymous or authenticated key exchange, then used to decrypt requests
        /// and encrypt replies for the verify and certificate steps.
        /// </summary>
        private byte[] _sharedKey;
        /// <summary>
        /// Raw payload of AuthKeyExchangeInit, later split by CreatePersistentMobilePublicKey into
        /// an id, a public key and a signature.
        /// </summary>
        private byte[] _certificate;
        /// <summary>
        /// Static, so the setting applies to every instance at once until it is reset.
        /// </summary>
        public static bool IsExchangeTimeoutError { get; set; }
        public static bool IsExchangeError { get; set; }

        public MockAuthenticationService(
            MockConnectedBleDevice bleDevice,
            IBleSecurityService bleSecurityService,
            IBleSerializationFactory bleSerializationFactory,
            IAuthenticationMessageEncrypter authenticationMessageEncrypter,
            ILogger logger
        ) {
            _bleDevice = bleDevice;
            _bleSecurityService = bleSecurityService;
            _bleSerializationFactory = bleSerializationFactory;
            _authenticationMessageEncrypter = authenticationMessageEncrypter;
            _logger = logger;

            // P-256 key generation, ECDSA over SHA-256 and SHA-256 hashing; the two key exchanges
            // use the first two, and the verify steps use the hash.
            _keyGen = new ECKeyGenerationService("secp256r1", _logger);
            _signer = new ECDSASignatureService("SHA256withECDSA", _logger);
            _digest = new HashingService("SHA256", _logger);

            _txBuffer = new MockCharacteristic(this)
            {
                Uuid = "04315100-0001-FFFF-2621-3775EDC659AD"
            };

            _rxBuffer = new MockNotifyCharacteristic(this)
            {
                Uuid = "04315100-0002-FFFF-2621-3775EDC659AD"
            };

            // Write requests are routed by characteristic UUID string; writes to any other UUID
            // hit a missing key in MockBleService.DataWritten.
            _writeHandlers = new Dictionary<string, Action<byte[]>> {
                { "04315100-0001-FFFF-2621-3775EDC659AD", HandleTxBuffer }
            };
        }

        /// <summary>
        /// Subclasses override this to turn on Log output.
        /// </summary>
        protected virtual bool IsVerbose { get; } = false;

        protected override IList<ICharacteristic> AllCharacteristics => new List<ICharacteristic>
        {
            _txBuffer,
            _rxBuffer
        };

        public override bool IsPrimary => false;

        public override string Uuid => "04315100-0000-FFFF-2621-3775EDC659AD";

        /// <summary>
        /// async void means the writer's call returns at the first await, and the empty catch turns
        /// any failure (bad bytes, null key, short payload) into no reply at all.
        /// </summary>
        private async void HandleTxBuffer(byte[] data)
        {
            try
            {
                var incomingMessage = _bleSerializationFactory.Deserialize<AuthenticationMessage>(data);

                AuthenticationMessage outgoing;
                switch (incomingMessage.MessageType)
                {
                    case AuthenticationMessageType.RequestAnonymousKeyExchange:
                        outgoing = Handle_RequestAnonymousKeyExchange(incomingMessage);
                        break;
                    case AuthenticationMessageType.RequestAnonymousKeyAVerify:
                        outgoing = Handle_RequestAnonymousKeyAVerify(incomingMessage);
                        break;
                    case AuthenticationMessageType.RequestAnonymousKeyBVerify:
                        outgoing = Handle_RequestAnonymousKeyBVerify(incomingMessage);
                        break;
                    case AuthenticationMessageType.RequestAuthKeyExchangeInit:
                        outgoing = Handle_RequestAuthKeyExchangeInit(incomingMessage);
                        break;
                    case AuthenticationMessageType.RequestAuthKeyExchange:
                        outgoing = Handle_RequestAuthKeyExchange(incomingMessage);
                        break;
                    case AuthenticationMessageType.RequestAuthKeyAVerify:
                        outgoing = Handle_RequestAuthKeyAVerify(incomingMessage);
                        break;
                    case AuthenticationMessageType.RequestAuthKeyBVerify:
                        outgoing = Handle_RequestAuthKeyBVerify(incomingMessage);
                        break;
                    case AuthenticationMessageType.RequestAuthPairingMode:
                        outgoing = Handle_RequestAuthPairingMode(incomingMessage);
                        break;
                    case AuthenticationMessageType.RequestAuthChallenge:
                        outgoing = Handle_RequestAuthChallenge(incomingMessage);
                        // The RequestAuthChallenge reply is therefore notified about 3 seconds
                        // after the write.
                        await Task.Delay(3000); // simulate delay as Atmo computes shared secret
                        break;
                    case AuthenticationMessageType.RequestAuthCertificate:
                        outgoing = Handle_RequestAuthCertificate(incomingMessage);
                        break;
                    case AuthenticationMessageType.RequestAuthCertificateAck:
                        outgoing = Handle_RequestAuthCertificateAck(incomingMessage);
                        break;
                    default:
                        // Unknown message types get no reply.
                        outgoing = null;
                        break;
                }

                if (outgoing != null)
                {
                    var data2 = _bleSerializationFactory.Serialize<AuthenticationMessage>(outgoing);
                    _rxBuffer.Notify(data2);
                }
            }
            catch(Exception)
            {
            }
        }

        private AuthenticationMessage Handle_RequestAnonymousKeyExchange(AuthenticationMessage incomingMessage)
        {
            // A fresh key pair is made for each exchange and disposed afterwards; the reply is one
            // status byte followed by the public data, so N bytes of key give N+1 bytes.
            using (var keyExchange = new AnonymousKeyExchange.Firmware("ECDH", _keyGen, _logger))
            {
                var atmoPublicKey = keyExchange.GetPublicData();
                _sharedKey = keyExchange.CalculateSharedKey(incomingMessage.Payload);
                var data = new byte[1 + atmoPublicKey.Length];
                data[0] = (byte)AuthenticationMessageStatus.Success;
                Buffer.BlockCopy(atmoPublicKey, 0, data, 1, atmoPublicKey.Length);

                return new AuthenticationMessage(AuthenticationMessageType.StatusAnonymousKeyExchange, data);
            }
        }

        /// <summary>
        /// Succeeds only if the decrypted payload equals SHA-256 of the shared key; a mismatch
        /// still gets a reply, marked VerificationError, and either way the reply carries the
        /// device's own digest encrypted under the shared key.
        /// </summary>
        private AuthenticationMessage Handle_RequestAnonymousKeyAVerify(AuthenticationMessage incomingMessage)
        {
            var unencrypted = _authenticationMessageEncrypter.Decrypt(_sharedKey, incomingMessage);
            var digest = _digest.Hash(_sharedKey);
            var status = digest.SequenceEqual(unencrypted.Payload) ? AuthenticationMessageStatus.Success : AuthenticationMessageStatus.VerificationError;

            var data = new byte[1 + digest.Length];
            data[0] = (byte)status;
            Buffer.BlockCopy(digest, 0, data, 1, digest.Length);

            var unencryptedVerifyA = new AuthenticationMessage(
                AuthenticationMessageType.StatusAnonymousKeyAVerify,
                data
            );

            var encryptedVerifyA = _authenticationMessageEncrypter.Encrypt(_sharedKey, unencryptedVerifyA);
            return encryptedVerifyA;
        }

        private AuthenticationMessage Handle_RequestAnonymousKeyBVerify(AuthenticationMessage incomingMessage)
        {
            // Only the first payload byte is echoed; an empty payload throws and yields no reply.
            var verifyB = new AuthenticationMessage(
                AuthenticationMessageType.StatusAnonymousKeyBVerify,
                incomingMessage.Payload[0] // Echo transaction id
            );
            return verifyB;
        }
        private AuthenticationMessage Handle_RequestAuthKeyExchangeInit(AuthenticationMessage incomingMessage)
        {
            // The certificate is stored without any check, and the reply is always Success.
            _certificate = incomingMessage.Payload;
            var init = new AuthenticationMessage(
                AuthenticationMessageType.StatusAuthKeyExchangeInit,
                (byte)AuthenticationMessageStatus.Success
            );
            return init;
        }
        private AuthenticationMessage Handle_RequestAuthKeyExchange(AuthenticationMessage incomingMessage)
        {
            // Throws if no certificate was stored or it is shorter than its id, key and signature
            // together; the exception is swallowed in HandleTxBuffer.
            var mobilePublicKey = CreatePersistentMobilePublicKey(_certificate);

            // The mobile public key from the certificate is given to the exchange, which checks
            // the signature on the incoming payload.
            using (var keyExchange = new AuthenticatedKeyExchange.Firmware("ECDH", _keyGen, _logger, _signer, mobilePublicKey))
            {
                var atmoPublicData = keyExchange.GetPublicData();

                try
                {
                    _sharedKey = keyExchange.CalculateSharedKey(incomingMessage.Payload);
                }
                catch (SignatureException)
                {
                    // On a failed signature, the reply is a bare VerificationError byte and
                    // _sharedKey keeps its previous value; unchecked truncates the enum value to
                    // its low byte.
                    return new AuthenticationMessage(AuthenticationMessageType.StatusAuthKeyExchange, unchecked((byte)AuthenticationMessageStatus.VerificationError));
                }

                var data = new byte[atmoPublicData.Length + 1];
                data[0] = (byte)AuthenticationMessageStatus.Success;
                Buffer.BlockCopy(atmoPublicData, 0, data, 1, atmoPublicData.Length);

                return new AuthenticationMessage(AuthenticationMessageType.StatusAuthKeyExchange, data);
            }
        }

        /// <summary>
        /// Matches the anonymous A-verify step, but it uses the key from the authenticated exchange
        /// and replies with StatusAuthKeyAVerify.
        /// </summary>
        private AuthenticationMessage Handle_RequestAuthKeyAVerify(AuthenticationMessage incomingMessage)
        {
            var unencrypted = _authenticationMessageEncrypter.Decrypt(_sharedKey, incomingMessage);
            var digest = _digest.Hash(_sharedKey);
            var status = digest.SequenceEqual(unencrypted.Payload) ? AuthenticationMessageStatus.Success : AuthenticationMessageStatus.VerificationError;

            var data = new byte[1 + digest.Length];
            data[0] = (byte)status;
            Buffer.BlockCopy(digest, 0, data, 1, digest.Length);

            var unencryptedVerifyA = new AuthenticationMessage(
                AuthenticationMessageType.StatusAuthKeyAVerify,
                data
            );

            var encryptedVerifyA = _authenticationMessageEncrypter.Encrypt(_sharedKey, unencryptedVerifyA);
            return encryptedVerifyA;
        }

        private AuthenticationMessage Handle_RequestAuthKeyBVerify(AuthenticationMessage incomingMessage)
        {
            var verifyB = new AuthenticationMessage(
                AuthenticationMessageType.StatusAuthKeyBVerify,
                incomingMessage.Payload[0] // Echo transaction id
            );
            return verifyB;
        }

        private AuthenticationMessage Handle_RequestAuthPairingMode(AuthenticationMessage incomingMessage)
        {
            return new AuthenticationMessage(AuthenticationMessageType.StatusAuthPairingMode, (byte)AuthenticationMessageStatus.Success);
        }
        private AuthenticationMessage Handle_RequestAuthChallenge(AuthenticationMessage incomingMessage)
        {
            // When the flag is set the reply carries Timeout, yet HandleTxBuffer still applies the
            // 3-second delay.
            if(IsExchangeTimeoutError)
            {
                return new AuthenticationMessage(AuthenticationMessageType.StatusAuthChallenge, unchecked((byte)AuthenticationMessageStatus.Timeout));
            }
            return new AuthenticationMessage(AuthenticationMessageType.StatusAuthChallenge, (byte)AuthenticationMessageStatus.Success);
        }
        private AuthenticationMessage Handle_RequestAuthCertificate(AuthenticationMessage incomingMessage)
        {
            var unencrypted = _authenticationMessageEncrypter.Decrypt(_sharedKey, incomingMessage);
            // The decrypted payload is echoed back unchanged as the certificate.
            var certificate = CreateCertificate(unencrypted.Payload);
            var data = new byte[1 + certificate.Length];
            // The status byte follows IsExchangeError, and the certificate bytes are appended
            // whatever the status.
            if (IsExchangeError)
            {
                data[0] = unchecked((byte)AuthenticationMessageStatus.ParameterOutOfBounds);
            }
            else
            {
                data[0] = (byte)AuthenticationMessageStatus.Success;
            }
            Buffer.BlockCopy(certificate, 0, data, 1, certificate.Length);
            var unencryptedCertificate = new AuthenticationMessage(
                AuthenticationMessageType.StatusAuthCertificate,
                data
            );
            return _authenticationMessageEncrypter.Encrypt(_sharedKey, unencryptedCertificate);
        }
        
        private AuthenticationMessage Handle_RequestAuthCertificateAck(AuthenticationMessage incomingMessage)
        {
            return new AuthenticationMessage(AuthenticationMessageType.StatusAuthCertificateAck, (byte)AuthenticationMessageStatus.Success);
        }

        /// <summary>
        /// Calls to either Log overload are removed from non-DEBUG builds, along with the
        /// evaluation of their arguments.
        /// </summary>
        [Conditional("DEBUG")]
        protected void Log(string message)
        {
            if (IsVerbose)
            {
                _logger.Debug($"[{GetType().Name}] {message}");
            }
        }

        [Conditional("DEBUG")]
        protected void Log(string message, byte[] data) { }

        private byte[] CreateCertificate(byte[] mobilePublicData)
        {
            return mobilePublicData;
        }

        private AsymmetricKeyParameter CreatePersistentMobilePublicKey(byte[] certificateData)
        {
            // Layout: bytes 0 to 31 are the id, the next PublicKeySize bytes are the key, and the
            // next SignatureSize bytes are the signature; for a 65-byte key, the key occupies
            // bytes 32 to 96.
            var certificateIdData = new byte[32];
            var publicKeyData = new byte[_keyGen.PublicKeySize];
            var signatueData = new byte[_signer.SignatureSize];

            Buffer.BlockCopy(certificateData, 0, certificateIdData, 0, certificateIdData.Length);
            Buffer.BlockCopy(certificateData, certificateIdData.Length, publicKeyData, 0, publicKeyData.Length);
            Buffer.BlockCopy(certificateData, certificateIdData.Length + publicKeyData.Length, signatueData, 0, signatueData.Length);

            // Only the key bytes are decoded into the returned parameter.
            var pubKeyParams = _keyGen.DecodePublicKey(publicKeyData);
            return pubKeyParams;
        }
    }
}
