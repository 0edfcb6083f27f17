/*
 * Models a BLE-connected unit with a single filter. SetState turns a raw state record into mode,
 * fan, dust, child-lock and filter values. Remote-button requests become numeric codes sent
 * through the command-and-control service. The other device services are handed to
 * BleConnectedAtmoUnit. Unsupported requests either throw (turbo) or are dropped (fan speeds
 * outside 1–3).
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Enums.Mini;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Models.Things.Filters;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Client.Networking.BLE;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE.Security;

namespace Elmedex.Atmo.Services.Things.Models
{
    public class BleConnectedMiniUnit : BleConnectedAtmoUnit, IBleConnectedMiniUnit
    {
        /// <summary>
        /// Backing field for Filter. The constructor seeds it with a ThreeInOneFilter, so SetState
        /// can write into it without creating one.
        /// </summary>
        private Filter _filter;

        public Filter Filter
        {
            get => _filter;
            set => SetProperty(ref _filter, value);
        }

        private readonly IBleCommandAndControlService _bleCommandControlService;

        public BleConnectedMiniUnit(IConnectedBleDevice bleDevice, ILogger logger, IBleDeviceInformationService bleDeviceInfoService, IBleStateService bleStateService, IBleAuthenticationService bleAuthenticationService, IBleSecurityService bleSecurityService, IBleEncryptionService bleEncryptionService, IAuthenticationMessageEncrypter authenticationMessageEncrypter, IHashingService digest, ICultureService cultureService, IBleCommandAndControlService bleCommandControlService)
            : base(bleDevice, logger, bleDeviceInfoService, bleStateService, bleAuthenticationService, bleSecurityService, bleEncryptionService, authenticationMessageEncrypter, digest, cultureService)
        {
            _bleCommandControlService = bleCommandControlService;
            Filter = new ThreeInOneFilter();
        }

        /// <summary>
        /// Decodes a fixed-layout record: byte 0 is the mode, 1 the fan speed, 2 the dust level, 3
        /// the child lock, 5 the filter status, 9 the filter life left and 16–19 the install time.
        /// Other bytes are ignored. Empty data leaves everything untouched. Any non-empty array
        /// must hold at least 20 bytes, because index 19 is read.
        /// </summary>
        protected override void SetState(byte[] data)
        {
            if (!data.Any()) return;

            OperatingMode = (OperatingMode)data[0];
            FanSpeed = data[1];
            DustLevel = data[2];

            // Only the exact value 1 counts as enabled; every other byte means disabled.
            ChildLockEnabled = data[3] == 1;

            Filter.Status = (FilterStatus)data[5];
            Filter.LifeLeft = data[9];

            // Bytes 16–19 form a big-endian Unix time in seconds. For example, 5F 00 00 00 gives
            // 0x5F000000 = 1593835520.
            int epochSeconds = 0;
            epochSeconds |= (data[16] << 24);
            epochSeconds |= (data[17] << 16);
            epochSeconds |= (data[18] << 8);
            epochSeconds |= data[19];

            Filter.InstallTime = epochSeconds.ToEpochDateTime();

        }
        /// <summary>
        /// Always reports support, with no firmware check.
        /// </summary>
        public override Task<bool> IsAuthenticationSupported(CancellationToken cancellationToken)
        {
            return Task.FromResult(true);
        }

        protected override Task SendRemoteButtonPress_Power(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Power, cancellationToken);
        }

        protected override Task SendRemoteButtonPress_Auto(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Auto, cancellationToken);
        }

        /// <summary>
        /// This unit has no turbo button, so the request fails with NotSupportedException and
        /// nothing is sent.
        /// </summary>
        protected override Task SendRemoteButtonPress_Turbo(CancellationToken cancellationToken)
        {
            throw new System.NotSupportedException();
        }

        protected override Task SendRemoteButtonPress_Night(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Night, cancellationToken);
        }

        /// <summary>
        /// Maps fan speeds 1–3 to the matching speed buttons. Any other value, such as 0 or 4,
        /// sends nothing and completes without error.
        /// </summary>
        protected override async Task SendRemoteButtonPress_FanSpeed(int fanSpeed, CancellationToken cancellationToken)
        {
            var sent = true;

            var button = RemoteButton.Speed1;

            switch (fanSpeed)
            {
                case 1:
                    button = RemoteButton.Speed1;
                    break;
                case 2:
                    button = RemoteButton.Speed2;
                    break;
                case 3:
                    button = RemoteButton.Speed3;
                    break;
                default:
                    sent = false;
                    break;
            }

            if (sent)
            {
                await SendButtonPress(button, cancellationToken);
            }
        }

        protected override Task SendRemoteButtonPress_ChildLock(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.ChildLock, cancellationToken);
        }

        /// <summary>
        /// Sends the button's enum value cast to ushort, with this unit as the target.
        /// </summary>
        public Task SendButtonPress(RemoteButton button, CancellationToken cancellationToken)
        {
            return _bleCommandControlService.SendRemoteButtonPressAsync(this, (ushort)button, cancellationToken);
        }
    }
}
