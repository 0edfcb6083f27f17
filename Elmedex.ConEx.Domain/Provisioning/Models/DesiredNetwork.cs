/*
 * BLE-serializable network settings whose setters go through SetProperty. Each real change raises
 * PropertyChanged with the old and new values, and assigning an equal value raises nothing.
 */
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Serialization;
using Elmedex.ConEx.Domain.Provisioning.Enums;

namespace Elmedex.ConEx.Domain.Provisioning.Models
{
    public class DesiredNetwork : Attachable, IBleSerializable
    {
        private string _ssid;
        private string _password;
        private SecurityType _securityType;
        private bool _hidden;

        public string Ssid
        {
            get => _ssid;
            set => SetProperty(ref _ssid, value);
        }

        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        /// <summary>
        /// Changing SecurityType leaves Password as it is; the two are set independently.
        /// </summary>
        public SecurityType SecurityType
        {
            get => _securityType;
            set => SetProperty(ref _securityType, value);
        }

        public bool Hidden
        {
            get => _hidden;
            set => SetProperty(ref _hidden, value);
        }
    }
}
