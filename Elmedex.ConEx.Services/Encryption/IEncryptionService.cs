/*
 * Declares encryption and decryption of bytes under a caller-supplied key, and names the
 * algorithm.
 */
namespace Elmedex.ConEx.Services.Encryption
{
    public interface IEncryptionService
    {
        string Algorithm { get; }

        byte[] Encrypt(byte[] key, byte[] data);
        byte[] Decrypt(byte[] key, byte[] data);
    }
}
