/*
 * Declares SHA-256 hashing of a string, with or without a key.
 */
namespace Elmedex.ConEx.Services.Encryption
{
    public interface ICryptoService
    {
        byte[] Sha256HashData(string value);
        byte[] Sha256HashData(byte[] key, string input);
    }
}
