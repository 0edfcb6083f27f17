/*
 * Creates elliptic-curve key pairs on a named curve and converts keys to and from bytes. Private
 * keys are written as DER-encoded PKCS#8 PrivateKeyInfo and read back with PrivateKeyFactory.
 * Public keys travel as 64 raw bytes holding the point's X then Y coordinates, with the 0x04
 * prefix dropped on encode and restored on decode. The domain parameters built from the curve name
 * in the constructor back both key generation and public-key decoding.
 */
using System;
using Elmedex.ConEx.Services.Logging;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

namespace Elmedex.ConEx.Services.Encryption
{
    public class ECKeyGenerationService : IKeyGenerationService
    {
        private readonly ECKeyPairGenerator _ecKeyPairGenerator;
        private readonly ECDomainParameters _ecDomainParameters;
        private readonly ILogger _logger;
        public int SharedKeySize => 32;
        /// <summary>
        /// X and Y at 32 bytes each, which fits curves with 32-byte field elements.
        /// </summary>
        public int PublicKeySize => 64;

        public ECKeyGenerationService(string curve, ILogger logger)
        {
            _logger = logger;
            // GetByName returns null for an unknown curve name, so the next line would then throw.
            var ecParameters = ECNamedCurveTable.GetByName(curve);
            _ecDomainParameters = new ECDomainParameters(ecParameters.Curve, ecParameters.G, ecParameters.N);
            _ecKeyPairGenerator = new ECKeyPairGenerator();
        }


        public AsymmetricCipherKeyPair GenerateKeyPair()
        {
            // Re-initialized on each call with a new SecureRandom before the pair is generated.
            _ecKeyPairGenerator.Init(new ECKeyGenerationParameters(_ecDomainParameters, new SecureRandom()));
            return _ecKeyPairGenerator.GenerateKeyPair();
        }

        public byte[] EncodeKey(AsymmetricKeyParameter key)
        {
            // Private keys take the PKCS#8 path; every other key must be an EC public key.
            if (key.IsPrivate)
            {
                // Don't log key.ToString() here. Could leave key in log file.
                var privateKeyInfo = PrivateKeyInfoFactory.CreatePrivateKeyInfo(key);
                var serializedKeyPair = privateKeyInfo.ToAsn1Object();
                var encoded = serializedKeyPair.GetDerEncoded();
                return encoded;
            }

            if (!(key is ECPublicKeyParameters publicKey))
            {
                throw new ArgumentException("Key must be an instance of ECPublicKeyParameters", nameof(key));
            }

            var data = new byte[PublicKeySize];
            // Byte 0 of the encoded point is its format prefix; the next 64 bytes are copied,
            // which are X then Y when the point is encoded uncompressed.
            Buffer.BlockCopy(publicKey.Q.GetEncoded(), 1, data, 0, data.Length);

            // Don't log key.ToString() here. Could leave key in log file.
            return data;
        }

        public AsymmetricKeyParameter DecodePrivateKey(byte[] data)
        {
            // Expects the DER PrivateKeyInfo bytes that EncodeKey produces for a private key.
            return PrivateKeyFactory.CreateKey(data);
        }

        public AsymmetricKeyParameter DecodePublicKey(byte[] data)
        {
            // Rebuilds the 65-byte uncompressed form by putting 0x04 ahead of the 64 raw bytes;
            // data longer than 64 bytes makes BlockCopy throw.
            var encodedKey = new byte[PublicKeySize + 1];
            encodedKey[0] = 0x04;
            Buffer.BlockCopy(data, 0, encodedKey, 1, data.Length);

            var point = _ecDomainParameters.Curve.DecodePoint(encodedKey);
            return new ECPublicKeyParameters(point, _ecDomainParameters);
        }
    }
}
