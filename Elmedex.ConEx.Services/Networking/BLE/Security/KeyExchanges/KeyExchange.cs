/*
 * Serves as the base for every exchange here. Each instance generates its own key pair on
 * construction and publishes the encoded public key. It turns a peer's encoded public key into a
 * raw shared secret using the BouncyCastle basic agreement named by Algorithm. Subclasses add
 * random data, signatures and HMAC derivation on top, and Dispose drops the key pair and key
 * generator.
 */
using Elmedex.ConEx.Domain.Networking.BLE.Extensions;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Logging;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Agreement;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using System.Diagnostics;

namespace Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges
{
    public abstract class KeyExchange : IKeyExchange
    {
        private readonly string _algorithm;
        protected readonly ILogger _logger;

        protected virtual bool IsVerbose => false;
        
        public string Algorithm => _algorithm;

        protected AsymmetricCipherKeyPair _keyPair { get; private set; }
        protected IKeyGenerationService _keyGen { get; private set; }
        
        protected KeyExchange(string algorithm, IKeyGenerationService keyGen, ILogger logger)
        {
            _algorithm = algorithm;
            _keyGen = keyGen;
            // A new key pair is made per instance, so reusing an instance reuses its key.
            _keyPair = _keyGen.GenerateKeyPair();
            _logger = logger;
        }

        public virtual byte[] GetPublicData()
        {
            return _keyGen.EncodeKey(_keyPair.Public);
        }

        public virtual byte[] CalculateSharedKey(byte[] externalPublicData)
        {
            // Null or wrongly sized input fails here with InvalidKeyException; the
            // null-conditional makes null compare as unequal.
            if (externalPublicData?.Length != _keyGen.PublicKeySize)
            {
                throw new InvalidKeyException(string.Format("Public key must have a length of {0}", _keyGen.PublicKeySize));  
            }

            var externalPublicKey = _keyGen.DecodePublicKey(externalPublicData);
            
            // The algorithm name given at construction selects the agreement.
            var agreement = AgreementUtilities.GetBasicAgreement(_algorithm);
            agreement.Init(_keyPair.Private);

            // ToByteArrayUnsigned drops leading zero bytes, so the raw length can vary before
            // CopyToSize is applied with SharedKeySize.
            return agreement.CalculateAgreement(externalPublicKey).ToByteArrayUnsigned().CopyToSize(_keyGen.SharedKeySize);
        }

        /// <summary>
        /// After this call, GetPublicData and CalculateSharedKey throw NullReferenceException.
        /// </summary>
        public virtual void Dispose()
        {
            _keyPair = null;
            _keyGen = null;
        }

        [Conditional("DEBUG")]
        protected void Log(string message)
        {
            // Writes only in DEBUG builds and only when a subclass turns IsVerbose on.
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
