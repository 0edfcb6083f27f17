/*
 * Models a BLE-connected unit with a prefilter, a HEPA filter and a carbon filter. SetState
 * decodes a fixed-layout state record into operating values and each filter's status, life and
 * timestamps. Remote-button requests become numeric codes sent through the command-and-control
 * service, with fan speeds 1–5 accepted. When one particular service is discovered, a background
 * task reads the HEPA and carbon serial numbers, provided the firmware is new enough.
 * Authentication support is also gated on the firmware version.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Enums.Sky;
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
    public class BleConnectedSkyUnit : BleConnectedAtmoUnit, IBleConnectedSkyUnit
    {
        /// <summary>
        /// The three filter objects are created in the constructor and can only be replaced inside
        /// this class, so SetState updates their fields in place.
        /// </summary>
        private Prefilter _prefilter;
        public Prefilter Prefilter
        {
            get => _prefilter;
            private set => SetProperty(ref _prefilter, value);
        }

        private HepaFilter _hepaFilter;
        public HepaFilter HepaFilter
        {
            get => _hepaFilter;
            private set => SetProperty(ref _hepaFilter, value);
        }

        private CarbonFilter _carbonFilter;
        public CarbonFilter CarbonFilter
        {
            get => _carbonFilter;
            private set => SetProperty(ref _carbonFilter, value);
        }

        private readonly IBleCommandAndControlService _bleCommandControlService;

        public BleConnectedSkyUnit(IConnectedBleDevice bleDevice, ILogger logger, IBleDeviceInformationService bleDeviceInfoService, IBleStateService bleStateService, IBleAuthenticationService bleAuthenticationService, IBleSecurityService bleSecurityService, IBleEncryptionService bleEncryptionService, IAuthenticationMessageEncrypter authenticationMessageEncrypter, IHashingService digest, ICultureService cultureService, IBleCommandAndControlService bleCommandControlService)
            : base(bleDevice, logger, bleDeviceInfoService, bleStateService, bleAuthenticationService, bleSecurityService, bleEncryptionService, authenticationMessageEncrypter, digest, cultureService)
        {
            _bleCommandControlService = bleCommandControlService;
            Prefilter = new Prefilter();
            HepaFilter = new HepaFilter();
            CarbonFilter = new CarbonFilter();
        }

        /// <summary>
        /// Record layout: byte 0 is the mode, 1 the fan speed, 2 the dust level and 3 the child
        /// lock. Bytes 4–6 hold the prefilter, HEPA and carbon statuses, and 8–10 their life left.
        /// Bytes 12–15 hold the prefilter reset time, 16–19 the HEPA install time and 20–23 the
        /// carbon install time. Empty data changes nothing. Otherwise at least 20 bytes are
        /// required.
        /// </summary>
        protected override void SetState(byte[] data)
        {
            if (!data.Any()) return;

            OperatingMode = (OperatingMode)data[0];
            FanSpeed = data[1];
            DustLevel = data[2];

            ChildLockEnabled = data[3] == 1;
            // The prefilter uses its own PrefilterStatus enum, while HEPA and carbon share
            // FilterStatus.
            Prefilter.Status = (PrefilterStatus)data[4];
            HepaFilter.Status = (FilterStatus)data[5];
            CarbonFilter.Status = (FilterStatus)data[6];
            Prefilter.LifeLeft = data[8];
            HepaFilter.LifeLeft = data[9];
            CarbonFilter.LifeLeft = data[10];

            // Each timestamp is four big-endian bytes of Unix seconds. For example, 00 00 01 00 at
            // bytes 12–15 gives 256.
            int epochSeconds = 0;
            epochSeconds |= (data[12] << 24);
            epochSeconds |= (data[13] << 16);
            epochSeconds |= (data[14] << 8);
            epochSeconds |= data[15];

            // A zero or negative value leaves the previous ResetTime in place instead of
            // overwriting it.
            if (epochSeconds > 0)
            {
                Prefilter.ResetTime = epochSeconds.ToEpochDateTime();
            }

            // The accumulator is cleared before reuse; otherwise the prefilter bits would be ORed
            // into the HEPA value.
            epochSeconds = 0;
            epochSeconds |= (data[16] << 24);
            epochSeconds |= (data[17] << 16);
            epochSeconds |= (data[18] << 8);
            epochSeconds |= data[19];

            // Unlike the prefilter time, this one is written even when it decodes to zero.
            HepaFilter.InstallTime = epochSeconds.ToEpochDateTime();

            // Records shorter than 24 bytes carry no carbon time, so CarbonFilter.InstallTime
            // keeps its earlier value.
            if (data.Length >= 24)
            {
                epochSeconds = 0;
                epochSeconds |= (data[20] << 24);
                epochSeconds |= (data[21] << 16);
                epochSeconds |= (data[22] << 8);
                epochSeconds |= data[23];

                CarbonFilter.InstallTime = epochSeconds.ToEpochDateTime();
            }
        }

        /// <summary>
        /// Runs the base handling first. Then, only for the service whose UUID matches
        /// (case-insensitively), it starts the serial-number fetch on the thread pool without
        /// awaiting it, so discovery is not held up. Failures are absorbed inside the fetch.
        /// </summary>
        protected override void BleDevice_DiscoveredService(object sender, IService service)
        {
            base.BleDevice_DiscoveredService(sender, service);

            if (!service.Uuid.Equals("04311000-0000-FFFF-2621-3775EDC659AD", StringComparison.OrdinalIgnoreCase)) return;
            Task.Run(async () => { await RetrieveFilterSerialNumbersAsync(_connectedCancellationTokenSource.Token); });
        }

        /// <summary>
        /// Compares the firmware version against SkyFirmware.v1_3_7332; older firmware reports no
        /// support.
        /// </summary>
        public async override Task<bool> IsAuthenticationSupported(CancellationToken cancellationToken)
        {
            return await GetFirmwareVersionAsync(cancellationToken) >= SkyFirmware.v1_3_7332;
        }

        /// <summary>
        /// Reads the HEPA serial and then the carbon serial, but only on firmware v1_4_8060 or
        /// newer. Both properties are assigned only after both reads succeed, so a failure leaves
        /// both unchanged. Every exception, cancellation included, is swallowed.
        /// </summary>
        private async Task RetrieveFilterSerialNumbersAsync(CancellationToken cancellationToken)
        {
            try
            {
                var firmware = await GetFirmwareVersionAsync(cancellationToken);

                if (firmware >= SkyFirmware.v1_4_8060)
                {
                    var hepaSerialNumber = await _bleStateService.RetrieveHEPASerialAsync(BleDevice, cancellationToken);
                    var carbonSerialNumber = await _bleStateService.RetrieveCarbonSerialAsync(BleDevice, cancellationToken);
                    HepaFilter.SerialNumber = hepaSerialNumber;
                    CarbonFilter.SerialNumber = carbonSerialNumber;
                }
            }
            catch (Exception)
            {
                //It's fine for it to fail.
            }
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
        /// Unlike the single-filter unit, this model sends an actual turbo press.
        /// </summary>
        protected override Task SendRemoteButtonPress_Turbo(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Turbo, cancellationToken);
        }

        protected override Task SendRemoteButtonPress_Night(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Night, cancellationToken);
        }

        /// <summary>
        /// Fan speeds 1–5 map to the matching buttons. Any other value sends nothing and completes
        /// without error.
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
                case 4:
                    button = RemoteButton.Speed4;
                    break;
                case 5:
                    button = RemoteButton.Speed5;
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
