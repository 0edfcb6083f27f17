/*
 * Keeps per-device pairing material in secure storage and builds the key exchanges used to pair.
 * GenerateCertificateRequest wipes earlier data for a serial number, makes a new key pair, stores
 * the private key and returns a self-signed request. TryCreateAuthenticatedKeyExchange later
 * reloads that stored private key to build an authenticated exchange, while the pairing
 * certificate is saved and read through SetPairingCertificate and GetPairingCertificate. Storage
 * entries are Base64 strings under keys formed from the context's PartyId and the serial number,
 * so the same serial under another party id finds nothing.
 */
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Org.BouncyCastle.Crypto;

namespace Elmedex.ConEx.Services.Networking.BLE.Security
{
    public class BleSecurityService : IBleSecurityService
    {
        /// <summary>
        /// Supplies PartyId for the storage keys and for the identity bytes in a certificate
        /// request.
        /// </summary>
        private readonly BaseContext _context;
        private readonly ISecureStorage _secureStorage;
        private readonly ILogger _logger;
        private readonly IKeyGenerationService _keyGen;
        private readonly ISignatureService _signer;
        private readonly Func<IAnonymousKeyExchange> _createAnonymousKeyExchange;
        private readonly Func<AsymmetricKeyParameter, IAuthenticatedKeyExchange> _createAuthenticatedKeyExchange;

        /// <summary>
        /// Subclasses override this to let Log write; it is false here.
        /// </summary>
        protected virtual bool IsVerbose => false;

        public BleSecurityService(
            BaseContext context,
            ISecureStorage secureStorage,
            ILogger logger,
            IKeyGenerationService keyGen,
            ISignatureService signer,
            Func<IAnonymousKeyExchange> createAnonymousKeyExchange,
            Func<AsymmetricKeyParameter, IAuthenticatedKeyExchange> createAuthenticatedKeyExchange)
        {
            _context = context;
            _secureStorage = secureStorage;
            _logger = logger;
            _keyGen = keyGen;
            _signer = signer;
            _createAnonymousKeyExchange = createAnonymousKeyExchange;
            _createAuthenticatedKeyExchange = createAuthenticatedKeyExchange;
        }

        public virtual void SetPairingCertificate(string serialNumber, byte[] data)
        {
            var key = GetPairingCertificateStorageKey(serialNumber);

            // A null or empty array reaches storage as null, as EncodeData returns null for both.
            var encodedData = EncodeData(data);
            _secureStorage.SetValue(key, encodedData);
        }

        public virtual byte[] GetPairingCertificate(string serialNumber)
        {
            var key = GetPairingCertificateStorageKey(serialNumber);
            
            var encodedData = _secureStorage.GetValue(key);

            // Returns null when storage gives null; malformed Base64 throws FormatException.
            return DecodeData(encodedData);
        }

        public virtual void ClearPersistedData(string serialNumber)
        {
            var certificateKey = GetPairingCertificateStorageKey(serialNumber);
            _secureStorage.RemoveValue(certificateKey);

            var keyPairKey = GetPrivateKeyStorageKey(serialNumber);
            _secureStorage.RemoveValue(keyPairKey);
        }

        public virtual IAnonymousKeyExchange CreateAnonymousKeyExchange()
        {
            return _createAnonymousKeyExchange();
        }

        /// <summary>
        /// Reports success through the return value. The out parameter stays null on every false
        /// path, including when the factory throws.
        /// </summary>
        public virtual bool TryCreateAuthenticatedKeyExchange(string serialNumber, out IAuthenticatedKeyExchange exchange)
        {
            exchange = null;

            try
            {
                var privateKeyKey = GetPrivateKeyStorageKey(serialNumber);

                var encodedKeyPair = _secureStorage.GetValue(privateKeyKey);
                // When nothing is stored for this party and serial, returns false without touching
                // the decoder.
                if (string.IsNullOrEmpty(encodedKeyPair))
                {
                    return false;
                }

                var decodedKeyPair = DecodeData(encodedKeyPair);

                var privateKey = _keyGen.DecodePrivateKey(decodedKeyPair);
                exchange = _createAuthenticatedKeyExchange(privateKey);

                return true;
            }
            catch
            {
                // Any failure while decoding the Base64 or the key, or while building the
                // exchange, becomes false rather than an exception.
                return false;
            }
        }

        public virtual byte[] GenerateCertificateRequest(string serialNumber)
        {
            // Removes the previous certificate and key first, so a certificate issued for an old
            // key is not left next to the new one.
            ClearPersistedData(serialNumber);

            var partyIdBytes = Encoding.UTF8.GetBytes(_context.PartyId);

            var identity = new byte[32];
            
            // The party id in UTF-8 is cut or zero-padded to exactly 32 bytes. "ABC" gives 3 bytes
            // and 29 zeros, and a 40-byte id keeps only its first 32.
            System.Buffer.BlockCopy(partyIdBytes, 0, identity, 0, Math.Min(partyIdBytes.Length, identity.Length));

            var keyPair = _keyGen.GenerateKeyPair();

            var privateKey = _keyGen.EncodeKey(keyPair.Private);

            var encodedPrivateKey = EncodeData(privateKey);

            var privateKeyKey = GetPrivateKeyStorageKey(serialNumber);
            // The private key is stored before the request is returned, so the authenticated
            // exchange can later be built from it.
            _secureStorage.SetValue(privateKeyKey, encodedPrivateKey);

            var publicKey = _keyGen.EncodeKey(keyPair.Public);

            var content = new byte[identity.Length + publicKey.Length];

            System.Buffer.BlockCopy(identity, 0, content, 0, identity.Length);
            System.Buffer.BlockCopy(publicKey, 0, content, identity.Length, publicKey.Length);

            // Signed with the new key pair's own private key, which makes the request self-signed.
            var signature = _signer.GenerateSignature(keyPair.Private, content);

            // Request layout: 32 identity bytes, then the encoded public key, then the signature
            // over those two.
            var certificate = new byte[content.Length + signature.Length];

            System.Buffer.BlockCopy(content, 0, certificate, 0, content.Length);
            System.Buffer.BlockCopy(signature, 0, certificate, content.Length, signature.Length);

            return certificate;
        }

        public virtual string GetPrivateKeyStorageKey(string serialNumber)
        {
            // Party "P1" with serial "S9" gives "P1.S9.pk"; the certificate key below differs only
            // in its ".pc" suffix.
            return $"{_context.PartyId}.{serialNumber}.pk";
        }

        public virtual string GetPairingCertificateStorageKey(string serialNumber)
        {
            return $"{_context.PartyId}.{serialNumber}.pc";
        }

        public virtual string EncodeData(byte[] data)
        {
            // Null and empty both map to null, so an empty array is never stored as an empty
            // string.
            if (data == null || !data.Any())
            {
                return null;
            }

            return System.Convert.ToBase64String(data);
        }

        public virtual byte[] DecodeData(string data)
        {
            if (data == null)
            {
                return null;
            }

            return System.Convert.FromBase64String(data);
        }

        /// <summary>
        /// Marked Conditional on DEBUG, so calls and their argument expressions are removed from
        /// other builds. Even in DEBUG it writes only when IsVerbose is true.
        /// </summary>
        [Conditional("DEBUG")]
        protected void Log(string message)
        {
            if (IsVerbose)
            {
                _logger.Debug("[" + GetType().Name + "] " + message);
            }
        }

        [Conditional("DEBUG")]
        protected void Log(string message, byte[] data)
        {
        }
    }
}
