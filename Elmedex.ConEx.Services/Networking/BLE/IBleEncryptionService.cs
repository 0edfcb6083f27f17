/*
 * Declares per-device encryption: a key is set for a connected device, then data for that device
 * is encrypted or decrypted, with the device passed into each call.
 */
namespace Elmedex.ConEx.Services.Networking.BLE
{
    using Elmedex.ConEx.Domain.Networking.BLE;

    public interface IBleEncryptionService
    {
        void SetEncryptionKey(IConnectedBleDevice bleDevice, byte[] key);

        byte[] Encrypt(IConnectedBleDevice bleDevice, byte[] data);
        byte[] Decrypt(IConnectedBleDevice bleDevice, byte[] data);
    }
}
