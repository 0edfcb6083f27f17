/*
 * Converts a Wi-Fi network choice to and from this layout: security type byte, SSID length byte,
 * UTF-8 SSID, password length byte, UTF-8 password. Serialize always writes the password length
 * byte; Deserialize reads it only for non-OPEN security, so an OPEN network always comes back with
 * a null password.
 */
using System;
using System.Text;
using Elmedex.ConEx.Domain.Networking.BLE.Serialization;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Xamarin.Essentials;

namespace Elmedex.ConEx.Services.Networking.BLE.Serialization.Provisioning
{
    public class DesiredNetworkSerializer : IBleSerializer<DesiredNetwork>
    {
        public DesiredNetwork Deserialize(byte[] data)
        {
            var securityType = (Domain.Provisioning.Enums.SecurityType)data[0];
            var ssidLength = data[1];

            var ssidRaw = new byte[ssidLength];
            Buffer.BlockCopy(data, 2, ssidRaw, 0, ssidLength);

            var ssid = Encoding.UTF8.GetString(ssidRaw, 0, ssidLength);
            // Stays null when the length is zero, so an empty password and no password deserialize
            // alike.
            string password = null;

            int passwordLength = 0;

            if (securityType != Domain.Provisioning.Enums.SecurityType.Open)
            {
                // The password length sits right after the SSID, at index ssidLength + 2.
                passwordLength = data[ssidLength + 2];
            }

            if(passwordLength > 0)
            {
                var pswd = new byte[passwordLength];
                Buffer.BlockCopy(data, ssidLength + 3, pswd, 0, passwordLength);
                password = Encoding.UTF8.GetString(pswd, 0, passwordLength);
            }

            return new DesiredNetwork { Ssid = ssid, SecurityType = securityType, Password = password };
        }

        public byte[] Serialize(DesiredNetwork desiredNetwork)
        {
            var ssidLength = 0;
            // A null or empty SSID writes length 0 and no SSID bytes.
            var symbolsRaw = new byte[0];
            if (!string.IsNullOrEmpty(desiredNetwork.Ssid))
            {
                symbolsRaw = Encoding.UTF8.GetBytes(desiredNetwork.Ssid);
                ssidLength = symbolsRaw.Length;
            }

            var passwordLength = 0;
            var passwordRaw = new byte[0];
            if (!string.IsNullOrEmpty(desiredNetwork.Password))
            {
                passwordRaw = Encoding.UTF8.GetBytes(desiredNetwork.Password);
                passwordLength = passwordRaw.Length;
            }

            // Example: SSID "Home" (4 bytes) and password "abc" (3 bytes) give 3 + 4 + 3 = 10
            // bytes, with the SSID at indexes 2 to 5, the password length at index 6 and the
            // password at indexes 7 to 9.
            var data = new byte[3 + ssidLength + passwordLength];
            data[0] = (byte)desiredNetwork.SecurityType;
            data[1] = (byte)ssidLength;

            if(ssidLength > 0)
            {
                Buffer.BlockCopy(symbolsRaw, 0, data, 2, ssidLength);
            }

            data[ssidLength + 2] = (byte)passwordLength;

            if (passwordLength > 0)
            {
                Buffer.BlockCopy(passwordRaw, 0, data, ssidLength + 3, passwordLength);
            }

            return data;
        }
    }
}
