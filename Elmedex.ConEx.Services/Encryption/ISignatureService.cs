/*
 * Declares creating and checking signatures over bytes with BouncyCastle keys; SignatureSize gives
 * the expected length of a signature.
 */
namespace Elmedex.ConEx.Services.Encryption
{
    using Org.BouncyCastle.Crypto;

    public interface ISignatureService
    {
        string Algorithm { get; }

        int SignatureSize { get; }

        bool VerifySignature(AsymmetricKeyParameter key, byte[] data, byte[] signature);
        byte[] GenerateSignature(AsymmetricKeyParameter key, byte[] data);
    }
}
