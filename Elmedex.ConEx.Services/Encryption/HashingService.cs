/*
 * Hashes a byte array with a BouncyCastle digest chosen by algorithm name and sizes the result
 * from the digest itself. A new digest is created per call, so calls share no state. Debug logging
 * follows the same DEBUG-only pattern gated by IsVerbose as the encryption service.
 */
using System.Diagnostics;
using Elmedex.ConEx.Services.Logging;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace Elmedex.ConEx.Services.Encryption
{
    public class HashingService : IHashingService
    {
        private readonly string _algorithm;
        private readonly ILogger _logger;
        protected virtual bool IsVerbose => false;
        public string Algorithm => _algorithm;

        public HashingService(string algorithm, ILogger logger)
        {
            _algorithm = algorithm;
            _logger = logger;
        }

        public virtual byte[] Hash(byte[] data)
        {
            var digest = GetDigest();
            // data must be non-null; an empty array still yields a full-length digest.
            digest.BlockUpdate(data, 0, data.Length);
            // Sized from the digest, for example 32 bytes when the algorithm is SHA-256.
            var result = new byte[digest.GetDigestSize()];
            digest.DoFinal(result, 0);

            Log("Generated data hash", result);
            return result;
        }

        protected virtual IDigest GetDigest()
        {
            return DigestUtilities.GetDigest(_algorithm);
        }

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
