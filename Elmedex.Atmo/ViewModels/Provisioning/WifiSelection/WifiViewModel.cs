/*
 * List entry for a network, filled from a Network's SSID, security type and signal strength. The
 * left image shows a check mark when the entry is selected, otherwise a lock for a secure network.
 * The right image picks one of three signal icons from the RSSI. Select runs the page model's
 * SelectValidNetwork command.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.ConEx.Domain.Provisioning.Enums;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Provisioning.WifiSelection
{
    public class WifiViewModel : BaseWifiViewModel
    {
        private bool _isSecure;
        private bool _isEnabled;
        private long? _rssi;
        private string _ssid;
        private SecurityType _securityType;

        public bool IsSecure
        {
            get => _isSecure;
            set => SetProperty(ref _isSecure, value);
        }

        public override ImageSource LeftImage
        {
            get
            {
                if (_isSelected)
                    return ImageSource.FromFile("Check_Blue.png");

                return _isSecure ? ImageSource.FromFile("Disable_Lock.png") : null;
            }
        }

        public override ImageSource RightImage
        {
            get
            {
                // Any comparison with a null RSSI is false, so a missing value falls through to
                // the high icon. For example, -80 gives low, -50 gives medium, and -33 or higher
                // gives high.
                if (_rssi < -67)
                    return ImageSource.FromFile("WiFi_Low.png");
                if (_rssi < -33)
                    return ImageSource.FromFile("WiFi_Medium.png");
                return ImageSource.FromFile("WiFi_High.png");
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }

        public long? Rssi
        {
            get => _rssi;
            set => SetProperty(ref _rssi, value);
        }

        public string Ssid
        {
            get => _ssid;
            set => SetProperty(ref _ssid, value);
        }

        public SecurityType SecurityType
        {
            get => _securityType;
            set => SetProperty(ref _securityType, value);
        }

        /// <summary>
        /// Leaves every field at its default value.
        /// </summary>
        public WifiViewModel()
        {

        }

        public WifiViewModel(Network network)
        {
            // A null network leaves the entry empty, as the parameterless constructor does.
            if (network != null)
            {
                Text = network.Ssid;
                SecurityType = network.SecurityType;
                IsSecure = network.SecurityType.IsSecure();
                IsEnabled = true;
                Rssi = network.Rssi;
                Ssid = network.Ssid;
                // Removes every run of characters outside A–Z, a–z and 0–9; for example, "Home
                // Net-5G" becomes "HomeNet5G".
                AutomationId = Regex.Replace(network.Ssid, "[^A-Za-z0-9]+", String.Empty);
            }
        }

        public override async Task Select(NetworkSelectionPageModel pageModel)
        {
            await pageModel.SelectValidNetwork.ExecuteAsync(this);
        }
    }
}
