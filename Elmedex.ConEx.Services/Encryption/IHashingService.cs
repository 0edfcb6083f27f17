/*
 * Declares hashing a byte array, with the algorithm exposed by name.
 */
namespace Elmedex.ConEx.Services.Encryption
{
    public interface IHashingService
    {
        string Algorithm { get; }

        byte[] Hash(byte[] data);
    }
}
