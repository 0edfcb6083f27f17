/*
 * Implements both ends of a key agreement in which the mobile side signs its ephemeral data with a
 * persistent private key. The firmware side checks that signature with the matching persistent
 * public key before agreeing. The mobile sends its public key, 32 random bytes and a signature
 * over those two. The firmware verifies the signature, splits the key and random bytes apart and
 * runs the base agreement. Both sides then derive the session key as HMAC-SHA256 keyed with the
 * agreement over the mobile's random bytes.
 */
using System;
using Elmedex.ConEx.Domain.Networking.BLE.Extensions;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Logging;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges
{
    public abstract class AuthenticatedKeyExchange : KeyExchange, IAuthenticatedKeyExchange
    {
        public const int RandomDataSize = 32;
        
        /// <summary>
        /// Private setters let Dispose clear these. _persistentKey is a private key on the mobile
        /// side and a public key on the firmware side.
        /// </summary>
        protected ISignatureService _signer { get; private set; }
        protected AsymmetricKeyParameter _persistentKey { get; private set; }
        
        protected AuthenticatedKeyExchange(string algorithm, IKeyGenerationService keyGen, ILogger logger, ISignatureService signer, AsymmetricKeyParameter persistentKey) : base(algorithm, keyGen, logger)
        {
            _signer = signer;
            _persistentKey = persistentKey;
        }

        /// <summary>
        /// Also clears the signer and the persistent key, so the instance can no longer sign or
        /// verify.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            _signer = null;
            _persistentKey = null;
        }

        public class Mobile : AuthenticatedKeyExchange
        {
            private static SecureRandom _random = new SecureRandom();
            private readonly byte[] _randomData;

            public Mobile(string algorithm, IKeyGenerationService keyGen, ILogger logger, ISignatureService signer, AsymmetricKeyParameter persistentPrivateKey) : base(algorithm, keyGen, logger, signer, persistentPrivateKey)
            {
                _randomData = new byte[RandomDataSize];

                // Drawn once, so the same random bytes go into the signed public data and into the
                // key derivation.
                _random.NextBytes(_randomData);
            }

            public override byte[] GetPublicData()
            {
                var publicData = base.GetPublicData();

                var content = new byte[publicData.Length + _randomData.Length];

                Buffer.BlockCopy(publicData, 0, content, 0, publicData.Length);
                Buffer.BlockCopy(_randomData, 0, content, publicData.Length, _randomData.Length);

                // The signature covers the public key and random bytes together, so changing
                // either one makes verification fail.
                var signature = _signer.GenerateSignature(_persistentKey, content);

                // With a PublicKeySize of 65 and a SignatureSize of 64, the result is 65 + 32 + 64
                // = 161 bytes.
                var result = new byte[publicData.Length + _randomData.Length + signature.Length];

                Buffer.BlockCopy(publicData, 0, result, 0, publicData.Length);
                Buffer.BlockCopy(_randomData, 0, result, publicData.Length, _randomData.Length);
                Buffer.BlockCopy(signature, 0, result, publicData.Length + _randomData.Length, signature.Length);

                return result;
            }

            public override byte[] CalculateSharedKey(byte[] externalPublicData)
            {
                // The firmware's reply is treated as a bare public key, and the base checks its
                // length.
                var sharedKey = base.CalculateSharedKey(externalPublicData);

                var hmac = new HMac(new Sha256Digest());
                hmac.Init(new KeyParameter(sharedKey));

                var generatedKey = new byte[hmac.GetMacSize()];

                hmac.BlockUpdate(_randomData, 0, RandomDataSize);
                hmac.DoFinal(generatedKey, 0);

                return generatedKey;
            }
        }

        public class Firmware : AuthenticatedKeyExchange
        {
            public Firmware(string algorithm, IKeyGenerationService keyGen, ILogger logger, ISignatureService signer, AsymmetricKeyParameter persistentPublicKey) : base(algorithm, keyGen, logger, signer, persistentPublicKey)
            {
            }

            public override byte[] CalculateSharedKey(byte[] externalPublicData)
            {
                // Everything before the trailing SignatureSize bytes is the signed content, that
                // is, the public key plus the random bytes.
                var publicKeyData = new byte[externalPublicData.Length - _signer.SignatureSize];
                Buffer.BlockCopy(externalPublicData, 0, publicKeyData, 0, publicKeyData.Length);

                var signature = new byte[_signer.SignatureSize];
                Buffer.BlockCopy(externalPublicData, publicKeyData.Length, signature, 0, signature.Length);

                if (!_signer.VerifySignature(_persistentKey, publicKeyData, signature))
                {
                    // Thrown before any agreement is computed, so a bad signature yields no key.
                    throw new SignatureException("Invalid signature");
                }

                // The signed content is split again: the first PublicKeySize bytes are the key and
                // the next 32 are the random data.
                var publicKey = new byte[_keyGen.PublicKeySize];
                Buffer.BlockCopy(externalPublicData, 0, publicKey, 0, publicKey.Length);

                var randomData = new byte[RandomDataSize];
                Buffer.BlockCopy(externalPublicData, publicKey.Length, randomData, 0, randomData.Length);

                var sharedKey = base.CalculateSharedKey(publicKey);

                var hmac = new HMac(new Sha256Digest());
                hmac.Init(new KeyParameter(sharedKey));

                var generatedKey = new byte[hmac.GetMacSize()];

                hmac.BlockUpdate(randomData, 0, RandomDataSize);
                hmac.DoFinal(generatedKey, 0);

                return generatedKey;
            }
        }
    }
}
