/*
 * Computes SHA-256 digests of UTF-8 text. One overload hashes the text alone, while the other
 * computes an HMAC-SHA256 keyed with the given key material. Both return 32 bytes.
 */
using System.Security.Cryptography;
using System.Text;

namespace Elmedex.ConEx.Services.Encryption
{
    public class CryptoService : ICryptoService
    {
        public byte[] Sha256HashData(string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value);
            using (SHA256 sha256 = SHA256.Create())
            {
                sha256.Initialize();
                return sha256.ComputeHash(bytes);
            }
        }

        /// <summary>
        /// Keyed variant: the result depends on both keyMaterial and input.
        /// </summary>
        public byte[] Sha256HashData(byte[] keyMaterial, string input)
        {
            var bytes = Encoding.UTF8.GetBytes(input);

            using (var hmac = new HMACSHA256(keyMaterial))
            {
                hmac.Initialize();
                return hmac.ComputeHash(bytes);
            }
        }
    }
}
