/*
 * Simulates the networking BLE service, which exposes one notifying characteristic carrying
 * network status. Other mocks, such as the provisioning service, call NotifyNetworkStatus to push
 * each status change. The status is serialized by a BleSerializationFactory and delivered through
 * the characteristic's ValueUpdated event.
 */
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Provisioning.Enums;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Elmedex.ConEx.Services.Networking.BLE;
using System.Collections.Generic;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    /// <summary>
    /// Mocks Networking BLE Service
    /// </summary>
    public class MockNetworkingService : MockBleService
    {
        private readonly MockNotifyCharacteristic _networkStatus;
        private readonly IBleSerializationFactory _serializationFactory;

        public MockNetworkingService()
        {
            // Starts with a single zero byte so a read before any status is pushed returns a value
            // instead of null.
            _networkStatus = new MockNotifyCharacteristic(
                this,
                new byte[1])
            {
                Uuid = "04315210-0002-FFFF-2621-3775EDC659AD"
            };

            _serializationFactory = new BleSerializationFactory();
        }

        protected override IList<ICharacteristic> AllCharacteristics => new[] { _networkStatus };

        public override bool IsPrimary => true;

        public override string Uuid => "04315210-0000-FFFF-2621-3775EDC659AD";

        /// <summary>
        /// Runs the characteristic's subscribers synchronously on the calling thread, which for
        /// provisioning is a pool thread.
        /// </summary>
        public void NotifyNetworkStatus(NetworkStatus status)
        {
            _networkStatus.Notify(_serializationFactory.Serialize(status));
        }
    }
}
