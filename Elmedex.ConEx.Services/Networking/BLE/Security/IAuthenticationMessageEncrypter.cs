/*
 * Declares encrypting and decrypting an authentication message with a byte key, returning an
 * AuthenticationMessage.
 */
namespace Elmedex.ConEx.Services.Networking.BLE.Security
{
    using Elmedex.ConEx.Domain.Authentication.Models;

    public interface IAuthenticationMessageEncrypter
    {
        AuthenticationMessage Encrypt(byte[] key, AuthenticationMessage message);

        AuthenticationMessage Decrypt(byte[] key, AuthenticationMessage message);
    }
}
