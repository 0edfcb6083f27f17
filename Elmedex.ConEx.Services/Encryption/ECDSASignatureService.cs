/*
 * Signs and verifies data with a BouncyCastle signer chosen by algorithm name. It converts between
 * the DER-encoded ECDSA signature BouncyCastle works with and a fixed 64-byte form holding r then
 * s, each sized to 32 bytes by CopyToSize. GenerateSignature decodes the DER result into that raw
 * form. VerifySignature splits the raw form and re-encodes it as DER before checking.
 */
using System;
using Elmedex.ConEx.Domain.Networking.BLE.Extensions;
using Elmedex.ConEx.Services.Logging;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;

namespace Elmedex.ConEx.Services.Encryption
{
    public class ECDSASignatureService : ISignatureService
    {
        private readonly ILogger _logger;
        private readonly string _algorithm;
        public int RSize => 32;
        public int SSize => 32;
        /// <summary>
        /// 64 bytes: 32 for r followed by 32 for s.
        /// </summary>
        public int SignatureSize => RSize + SSize;
        public string Algorithm => _algorithm;

        public ECDSASignatureService(string algorithm, ILogger logger)
        {
            _algorithm = algorithm;
            _logger = logger;
        }

        /// <summary>
        /// Signing needs a private key; BouncyCastle's Init(true, ...) expects one.
        /// </summary>
        public byte[] GenerateSignature(AsymmetricKeyParameter key, byte[] data)
        {
            var signer = GetSigner();
            signer.Init(true, key);
            signer.BlockUpdate(data, 0, data.Length);
            var rawSignature = signer.GenerateSignature();
            if (!TryDecodeSignature(rawSignature, out var r, out var s))
            {
                throw new SignatureException(
                    "Unable to compress ASN.1 representation of signature into its 32-byte (r, s) values");
            }
            // s is placed right after r, at offset r.Length, so the output reads r then s.
            var signature = new byte[SignatureSize];
            Buffer.BlockCopy(r, 0, signature, 0, r.Length);
            Buffer.BlockCopy(s, 0, signature, r.Length, s.Length);
            return signature;
        }

        public bool VerifySignature(AsymmetricKeyParameter key, byte[] data, byte[] signature)
        {
            var signer = GetSigner();
            signer.Init(false, key);
            signer.BlockUpdate(data, 0, data.Length);

            // The signature must be at least 64 bytes; only the first 64 are read, r from bytes
            // 0–31 and s from bytes 32–63, and a shorter array makes BlockCopy throw.
            var signatureR = new byte[this.RSize];
            var signatureS = new byte[this.SSize];
            Buffer.BlockCopy(signature, 0, signatureR, 0, signatureR.Length);
            Buffer.BlockCopy(signature, signatureR.Length, signatureS, 0, signatureS.Length);

            var encodedSignature = EncodeSignature(signatureR, signatureS);
            return signer.VerifySignature(encodedSignature);
        }

        /// <summary>
        /// Virtual so a subclass can supply a different signer; the algorithm name is resolved on
        /// every call.
        /// </summary>
        protected virtual ISigner GetSigner()
        {
            return SignerUtilities.GetSigner(_algorithm);
        }

        public byte[] EncodeSignature(byte[] rData, byte[] sData)
        {
            // Sign value 1 reads each array as an unsigned big-endian magnitude, so a leading byte
            // of 0x80 or above is not taken as negative.
            var r = new BigInteger(1, rData);
            var s = new BigInteger(1, sData);
            // Builds DER SEQUENCE { INTEGER r, INTEGER s }, the form the signer's VerifySignature
            // takes.
            var encodableSignature = new DerSequence(new DerInteger(r), new DerInteger(s));
            return encodableSignature.GetDerEncoded();
        }

        public bool TryDecodeSignature(byte[] asn1Encoding, out byte[] rData, out byte[] sData)
        {
            rData = null;
            sData = null;
            // Reads one ASN.1 object; anything other than a sequence whose first two items are
            // integers returns false.
            var asn1Sequence = new Asn1InputStream(asn1Encoding).ReadObject() as Asn1Sequence;
            if (asn1Sequence == null || asn1Sequence.Count < 2)
                return false;

            var r = asn1Sequence[0] as DerInteger;
            var s = asn1Sequence[1] as DerInteger;
            if (r == null || s == null)
                return false;

            // ToByteArrayUnsigned drops leading zero bytes, so a small r or s can come back
            // shorter than 32 bytes before CopyToSize sizes it.
            rData = r.Value.ToByteArrayUnsigned().CopyToSize(RSize);
            sData = s.Value.ToByteArrayUnsigned().CopyToSize(SSize);
            return true;
        }
    }
}
