/*
 * Encrypts and decrypts byte arrays with a BouncyCastle buffered cipher named by Algorithm. The
 * key buffer's first 16 bytes are the key and the next 16 the IV. Both directions run the same
 * ProcessBytes then DoFinal sequence on a cipher built fresh by GetCipher. Logging calls are
 * compiled only in DEBUG builds and write only when a subclass sets IsVerbose.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Elmedex.ConEx.Services.Logging;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace Elmedex.ConEx.Services.Encryption
{
    public class EncryptionService : IEncryptionService
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Subclasses override this with true to let Log write debug output.
        /// </summary>
        protected virtual bool IsVerbose => false;
        public string Algorithm { get; private set; }

        public EncryptionService(string algorithm, ILogger logger)
        {
            Algorithm = algorithm;
            _logger = logger;
        }

        public virtual byte[] Encrypt(byte[] key, byte[] data)
        {
            // Null or empty input returns an empty array without touching the key or the cipher.
            if (data == null || !data.Any())
            {
                return new byte[0];
            }

            var cipher = GetCipher(true, key);
            // GetOutputSize leaves room for any padding the cipher adds.
            var outputData = new byte[cipher.GetOutputSize(data.Length)];
            int outputCount = cipher.ProcessBytes(data, 0, data.Length, outputData, 0);
            cipher.DoFinal(outputData, outputCount);
            Log("Generated encrypted data", outputData);
            return outputData;
        }

        public virtual byte[] Decrypt(byte[] key, byte[] data)
        {
            if (data == null || !data.Any())
            {
                return new byte[0];
            }

            var cipher = GetCipher(false, key);

            // For decryption GetOutputSize is only an upper bound; padding removed in DoFinal can
            // make the real length smaller, hence the running count in outputLength.
            var outputData = new byte[cipher.GetOutputSize(data.Length)];
            int outputLength = cipher.ProcessBytes(data, 0, data.Length, outputData, 0);
            outputLength += cipher.DoFinal(outputData, outputLength);

            // Example: if the cipher uses PKCS7 padding and 32 ciphertext bytes hold a 20-byte
            // message, outputLength ends at 20 and the trimmed copy drops the 12 padding bytes.
            var truncatedOutput = new byte[outputLength];
            Buffer.BlockCopy(outputData, 0, truncatedOutput, 0, outputLength);

            Log("Generated decrypted data", truncatedOutput);
            return truncatedOutput;
        }

        protected virtual IBufferedCipher GetCipher(bool forEncryption, byte[] keyData)
        {
            // keyData must hold at least 32 bytes: bytes 0–15 become the key and bytes 16–31 the
            // IV. A shorter array makes BlockCopy throw, and extra bytes are ignored.
            var key = new byte[16];
            var iv = new byte[16];
            Buffer.BlockCopy(keyData, 0, key, 0, key.Length);
            Buffer.BlockCopy(keyData, key.Length, iv, 0, iv.Length);

            // Don't log key data as log file can be leaked
            Log($"cipher = {Algorithm}, forEncrypt = {forEncryption}");

            // A new cipher per call means no state carries over between Encrypt and Decrypt calls.
            var cipher = CipherUtilities.GetCipher(Algorithm);
            cipher.Init(forEncryption, new ParametersWithIV(new KeyParameter(key), iv));

            return cipher;
        }

        /// <summary>
        /// Conditional("DEBUG") removes calls to this method, including evaluation of their
        /// arguments, from builds without DEBUG defined.
        /// </summary>
        [Conditional("DEBUG")]
        protected void Log(string message)
        {
            if (!IsVerbose)
            {
                return;
            }

            _logger.Debug($"[{GetType().Name}] {message}");
        }

        [Conditional("DEBUG")]
        protected void Log(string message, byte[] data)
        {
        }
    }
}
