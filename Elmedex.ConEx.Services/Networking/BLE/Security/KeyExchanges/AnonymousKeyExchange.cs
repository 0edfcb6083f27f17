/*
 * Implements both ends of an unauthenticated key agreement. The mobile side sends its public key
 * followed by 32 random bytes, drawn once per instance. The firmware side splits those bytes off
 * what it receives. Each side computes the raw agreement in the base class, then derives the
 * session key as HMAC-SHA256 keyed with that agreement over the mobile's random bytes, so both end
 * with the same 32-byte key. GetPublicData and CalculateSharedKey must be called on the same
 * Mobile instance, since the random bytes live in it.
 */
using System;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Logging;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges
{
    public abstract class AnonymousKeyExchange : KeyExchange, IAnonymousKeyExchange
    {
        public const int RandomDataSize = 32;

        protected AnonymousKeyExchange(string algorithm, IKeyGenerationService keyGen, ILogger logger) : base(algorithm, keyGen, logger)
        {
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        public class Mobile : AnonymousKeyExchange
        {
            /// <summary>
            /// Static, so every Mobile instance draws from one generator.
            /// </summary>
            private static SecureRandom _random = new SecureRandom();
            private readonly byte[] _randomData;

            public Mobile(string algorithm, IKeyGenerationService keyGen, ILogger logger) : base(algorithm, keyGen, logger)
            {
                _randomData = new byte[RandomDataSize];

                _random.NextBytes(_randomData);
            }

            public override byte[] GetPublicData()
            {
                var publicData = base.GetPublicData();

                // Layout: the encoded public key, then the 32 random bytes.
                var result = new byte[RandomDataSize + publicData.Length];

                Buffer.BlockCopy(publicData, 0, result, 0, publicData.Length);
                Buffer.BlockCopy(_randomData, 0, result, publicData.Length, RandomDataSize);

                return result;
            }

            public override byte[] CalculateSharedKey(byte[] externalPublicData)
            {
                // The peer data is taken as a bare public key here, and the base rejects any
                // length other than PublicKeySize.
                var sharedKey = base.CalculateSharedKey(externalPublicData);

                var hmac = new HMac(new Sha256Digest());
                hmac.Init(new KeyParameter(sharedKey));

                // SHA-256 gives a 32-byte MAC, so the derived key is 32 bytes.
                var generatedKey = new byte[hmac.GetMacSize()];

                hmac.BlockUpdate(_randomData, 0, RandomDataSize);
                hmac.DoFinal(generatedKey, 0);

                return generatedKey;
            }
        }

        public class Firmware : AnonymousKeyExchange
        {
            public Firmware(string algorithm, IKeyGenerationService keyGen, ILogger logger) : base(algorithm, keyGen, logger)
            {
            }

            public override byte[] CalculateSharedKey(byte[] externalPublicData)
            {
                // Incoming data is the mobile's public key plus 32 random bytes. With a
                // PublicKeySize of 65 it must be 97 bytes long, and input under 32 bytes fails
                // when this array is sized.
                var publicKeyData = new byte[externalPublicData.Length - RandomDataSize];
                var randomData = new byte[RandomDataSize];
                Buffer.BlockCopy(externalPublicData, 0, publicKeyData, 0, externalPublicData.Length - RandomDataSize);
                Buffer.BlockCopy(externalPublicData, externalPublicData.Length - RandomDataSize, randomData, 0, RandomDataSize);

                // The base checks that the remaining key part is exactly PublicKeySize bytes.
                var sharedKey = base.CalculateSharedKey(publicKeyData);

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
