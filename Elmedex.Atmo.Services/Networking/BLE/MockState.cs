/*
 * Holds the mutable device state that the mock BLE services read and change, such as operating
 * mode, fan speed, dust level and filter status. Every property writes through SetProperty
 * inherited from Attachable rather than assigning its field directly, so whatever change handling
 * that base class provides applies uniformly to each field. One shared instance lives in
 * MockConstants.State, set on pool threads by the command-and-control handlers.
 */
using Elmedex.ConEx.Domain.Models;
using Elmedex.Atmo.Domain.Enums;
using System;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    /// <summary>
    /// Represents a state that is auto observed, and allows the manipulation needed to get the states to the desired
    /// behaviors
    /// </summary>
    public class MockState : Attachable
    {
        private OperatingMode _operatingMode;
        private string _ssid;
        /// <summary>
        /// Stored as a string, unlike the integer Rssi on the canned Network entries.
        /// </summary>
        private string _rssi;
        private int _fanSpeed;
        private byte _dustLevel;
        private PrefilterStatus _prefilterStatus;
        private FilterStatus _hepaFilterStatus;
        private FilterStatus _carbonFilterStatus;
        private int _prefilterLifeLeft;
        private int _hepaFilterLifeLeft;
        private int _carbonFilterLifeLeft;
        /// <summary>
        /// The only nullable date, so the state can represent a prefilter that has never been
        /// reset.
        /// </summary>
        private DateTime? _prefilterResetDate;
        private DateTime _hepaFilterInstallDate;
        private DateTime _carbonFilterInstallDate;

        public OperatingMode OperatingMode
        {
            get => _operatingMode;
            // Written from a pool thread about 400 ms after a mode button press.
            set => SetProperty(ref _operatingMode, value);
        }

        public string Ssid
        {
            get => _ssid;
            set => SetProperty(ref _ssid, value);
        }

        public string Rssi
        {
            get => _rssi;
            set => SetProperty(ref _rssi, value);
        }

        public int FanSpeed
        {
            get => _fanSpeed;
            // No range check here; command-and-control writes only 1 to 5, but any int is
            // accepted.
            set => SetProperty(ref _fanSpeed, value);
        }

        public byte DustLevel
        {
            get => _dustLevel;
            set => SetProperty(ref _dustLevel, value);
        }

        public PrefilterStatus PrefilterStatus
        {
            get => _prefilterStatus;
            set => SetProperty(ref _prefilterStatus, value);
        }

        public FilterStatus HepaFilterStatus
        {
            get => _hepaFilterStatus;
            set => SetProperty(ref _hepaFilterStatus, value);
        }

        public FilterStatus CarbonFilterStatus
        {
            get => _carbonFilterStatus;
            set => SetProperty(ref _carbonFilterStatus, value);
        }

        public int PrefilterLifeLeft
        {
            get => _prefilterLifeLeft;
            // Life-left values are plain ints with no bounds enforced; the initial state sets each
            // to 100.
            set => SetProperty(ref _prefilterLifeLeft, value);
        }

        public int HepaFilterLifeLeft
        {
            get => _hepaFilterLifeLeft;
            set => SetProperty(ref _hepaFilterLifeLeft, value);
        }

        public int CarbonFilterLifeLeft
        {
            get => _carbonFilterLifeLeft;
            set => SetProperty(ref _carbonFilterLifeLeft, value);
        }

        public DateTime? PrefilterResetDate
        {
            get => _prefilterResetDate;
            set => SetProperty(ref _prefilterResetDate, value);
        }

        public DateTime HepaFilterInstallDate
        {
            get => _hepaFilterInstallDate;
            set => SetProperty(ref _hepaFilterInstallDate, value);
        }

        public DateTime CarbonFilterInstallDate
        {
            get => _carbonFilterInstallDate;
            set => SetProperty(ref _carbonFilterInstallDate, value);
        }
    }
}
