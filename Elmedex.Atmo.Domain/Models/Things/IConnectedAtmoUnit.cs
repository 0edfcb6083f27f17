/*
 * Common control contract for any connected unit. Properties expose dust level, operating mode,
 * fan speed and child lock; INotifyPropertyChanged lets observers follow their changes, and
 * IDisposable makes the holder responsible for disposal. Async methods query version, cohort and
 * install details, and change modes, fan speed or child lock. The generic variant adds button
 * presses typed by a model's RemoteButton enum.
 */
namespace Elmedex.Atmo.Domain.Models.Things
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Threading.Tasks;
    using Elmedex.Atmo.Domain.Enums;
    using Elmedex.Atmo.Domain.Enums.Sky;
    using Elmedex.ConEx.Domain.Models;
    using Elmedex.ConEx.Domain.Models.Things;

    public interface IConnectedAtmoUnit : IConnectedThing, INotifyPropertyChanged, IDisposable
    {
        int DustLevel { get; }

        OperatingMode OperatingMode { get; }

        int FanSpeed { get; }

        bool ChildLockEnabled { get; }

        Task<string> GetCohortAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Only this method lets the token be omitted.
        /// </summary>
        Task<SoftwareVersion> GetFirmwareVersionAsync(CancellationToken cancellationToken = default);

        Task<SoftwareVersion> GetRadioFirmwareVersionAsync(CancellationToken cancellationToken);

        Task<string> GetHardwareVersionAsync(CancellationToken cancellationToken);

        Task<DateTime> GetFirmwareInstallDateAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Each toggle returns an OperatingMode rather than void, and ToggleChildLockAsync returns
        /// a bool.
        /// </summary>
        Task<OperatingMode> ToggleStandbyModeAsync(CancellationToken cancellationToken);

        Task<OperatingMode> ToggleAutoModeAsync(CancellationToken cancellationToken);

        Task<OperatingMode> ToggleTurboModeAsync(CancellationToken cancellationToken);

        Task<OperatingMode> ToggleNightModeAsync(CancellationToken cancellationToken);

        Task<int> SetFanSpeedAsync(int fanSpeed, CancellationToken cancellationToken);

        Task<bool> ToggleChildLockAsync(CancellationToken cancellationToken);

    }

    
    /// <summary>
    /// IConnectedMiniUnit and IConnectedSkyUnit close TRemoteButton with the Mini and Sky
    /// RemoteButton enums; it has no constraint.
    /// </summary>
    public interface IConnectedAtmoUnit<TRemoteButton> : IConnectedAtmoUnit
    {
        /// <summary>
        /// Sends the button press.
        /// </summary>
        /// <returns>The button press.</returns>
        /// <param name="button">Button.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task SendButtonPress(TRemoteButton button, CancellationToken cancellationToken);
    }
}
