/*
 * Declares BouncyCastle key-pair generation and conversion of keys to and from bytes; the size
 * properties give the expected public and shared key lengths.
 */
namespace Elmedex.ConEx.Services.Encryption
{
    using Org.BouncyCastle.Crypto;

    public interface IKeyGenerationService
    {
        int PublicKeySize { get; }
        int SharedKeySize { get; }

        AsymmetricCipherKeyPair GenerateKeyPair();

        byte[] EncodeKey(AsymmetricKeyParameter key);
        AsymmetricKeyParameter DecodePrivateKey(byte[] data);
        AsymmetricKeyParameter DecodePublicKey(byte[] data);
    }
}
