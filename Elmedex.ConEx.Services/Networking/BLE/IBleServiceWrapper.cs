/*
 * Declares a wrapper around one Bluetooth LE service named by ServiceId: check whether it can
 * attach, attach at a characteristic protection level, enable characteristics, detach, and sync
 * state. The Attached event reports the protection level reached.
 */
namespace Elmedex.ConEx.Services.Networking.BLE
{
    using Elmedex.ConEx.Domain.Networking.BLE;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IBleServiceWrapper
    {
        event EventHandler<CharacteristicProtectionLevel> Attached;

        string ServiceId { get; }

        bool AutoSyncState { get; set; }

        bool CanAttach(IService service = null);

        bool IsAttached(CharacteristicProtectionLevel protectionLevel);

        /// <summary>
        /// The protection level defaults to None, and CanAttach's service argument defaults to
        /// null.
        /// </summary>
        Task Attach(IService service, CancellationToken cancellationToken = default, CharacteristicProtectionLevel protectionLevel = CharacteristicProtectionLevel.None);

        Task EnableCharacteristics(CharacteristicProtectionLevel protection);

        void Detach();

        /// <summary>
        /// Both sync calls default timeout to 30000; the async form returns a bool.
        /// </summary>
        void SyncState(int timeout = 30000);

        Task<bool> SyncStateAsync(int timeout = 30000);

        Task WaitForConnect();
    }
}
