/*
 * Simulates the command-and-control BLE service of the purifier by turning writes on its
 * remote-button characteristic into delayed changes to the shared MockConstants.State. The
 * constructor registers one write handler per characteristic UUID. The remote-button handler
 * decodes a two-byte button code and routes it to one of two Handle overloads, one for operating
 * mode and one for fan speed. Each overload runs on a background task, waits, and then sets the
 * state, so the caller returns before the state changes.
 */
using Elmedex.Atmo.Domain.Enums.Sky;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.Atmo.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    /// <summary>
    /// Mocks Command and Control BLE Service
    /// </summary>
    public class MockCommandAndControlService : MockBleService
    {
        /// <summary>
        /// Static, so it is shared by every instance; while true, operating-mode button presses are
        /// dropped instead of applied.
        /// </summary>
        public static bool IsRemoteControlTimeout { get; set; }

        private MockCharacteristic _remoteButton;
        private MockCharacteristic _resetWifi;
        private readonly MockStatusService _mockStatusService;

        public MockCommandAndControlService(MockStatusService mockStateService)
        {
            // Both characteristics share the service UUID prefix and differ only in the second
            // group, which is how they are told apart in the handler table.
            _remoteButton = new MockCharacteristic(this)
            {
                Uuid = "04311002-0001-FFFF-2621-3775EDC659AD"
            };
            _resetWifi = new MockCharacteristic(this)
            {
                Uuid = "04311002-0002-FFFF-2621-3775EDC659AD"
            };

            // The two handlers below are keyed by the characteristic Uuid values set above, so a
            // Uuid must be assigned before it is used as a key here.
            _mockStatusService = mockStateService;

            // here, we pass in methods that are run on data sent from a 'Discovered Device'. 
            _writeHandlers = new Dictionary<string, Action<byte[]>>
            {
                { _remoteButton.Uuid, HandleRemoteButton },
                { _resetWifi.Uuid, HandleResetWifi  }
            };

        }

        /// <summary>
        /// Builds a new array on every access.
        /// </summary>
        protected override IList<ICharacteristic> AllCharacteristics => new[] { _remoteButton, _resetWifi };

        public override bool IsPrimary => false;

        public override string Uuid => "04311002-0000-FFFF-2621-3775EDC659AD";

        private void HandleRemoteButton(byte[] data)
        {

            // Reads the first two bytes as a big-endian 16-bit code, so data must hold at least
            // two bytes; bytes 0x01, 0x02 give 0x0102.
            UInt16 buttonPressed = (UInt16)((data[0] << 8) | data[1]);
            // Codes that match none of the cases fall through with no effect.
            switch ((RemoteButton)buttonPressed)
            {
                case RemoteButton.Turbo:
                    Handle(OperatingMode.Turbo); break;
                case RemoteButton.Night:
                    Handle(OperatingMode.Night); break;
                case RemoteButton.Auto:
                    Handle(OperatingMode.Auto); break;
                case RemoteButton.Manual:
                    Handle(OperatingMode.Manual); break;
                case RemoteButton.Speed1:
                    Handle(1); break;
                case RemoteButton.Speed2:
                    Handle(2); break;
                case RemoteButton.Speed3:
                    Handle(3); break;
                case RemoteButton.Speed4:
                    Handle(4); break;
                case RemoteButton.Speed5:
                    Handle(5); break;
            }

        }

        private void Handle(OperatingMode operatingMode)
        {
            // Fire-and-forget: the write handler returns at once and the mode change lands about
            // 400 ms later on a pool thread.
            Task.Run(async () =>
            {
                // A nice percieved response time
                if (IsRemoteControlTimeout)
                {
                    return;
                }

                await Task.Delay(TimeSpan.FromMilliseconds(400));
                MockConstants.State.OperatingMode = operatingMode;
            });
        }

        private void Handle(int fanSpeed)
        {
            // The delay doubles per speed step: 100 * 2^speed ms, so speed 1 waits 200 ms, speed 3
            // waits 800 ms and speed 5 waits 3200 ms.
            Task.Run(async () =>
            {
                // this delays setting the fan speed according to the responses seen in testing
                var timeout = 100 * Math.Pow(2, (byte)fanSpeed);

                await Task.Delay(TimeSpan.FromMilliseconds(timeout));
                // Written only after the delay, so a fast series of presses can finish in an order
                // other than the one they were sent in, because higher speeds wait longer.
                MockConstants.State.FanSpeed = fanSpeed;
            });
        }

        private void HandleResetWifi(byte[] data)
        {
            throw new NotImplementedException();
        }
    }
}
