/*
 * Cloud unit contract that adds connection status, hardware, serial, network and firmware update
 * details to the common unit controls.
 */
namespace Elmedex.Atmo.Domain.Models.Things
{
    using System;
    using Elmedex.ConEx.Domain.Models.Things;
    
    public interface ICloudConnectedAtmoUnit : IConnectedAtmoUnit, IConnectedCloudThing
    {
        bool IsConnected { get; }

        DateTime LastConnected { get; }

        string HardwareVersion { get; }

        string SerialNumber { get; }

        NetworkInfo Network { get; }

        FirmwareUpdateInfo FirmwareUpdate { get; }

        /// <summary>
        /// Returns void, so the call itself gives callers no result or completion.
        /// </summary>
        void BeginFirmwareUpdate();

        void EnsureChattyMode();
    }
}
