// Stands in for a purifier in range of the phone's Bluetooth: a GATT peripheral on the radio
// stand-in (Android.Host.BluetoothRadio) that advertises its serial number as its name, the form
// the app's scan takes (Elmedex.Atmo.Services BluetoothAtmoUnitsService), and serves the services and
// characteristics of Elmedex.Atmo.Services' own mock device (MockConnectedBleDevice), handing each read, write
// and notification on to it, but for its status and its remote buttons: the mock keeps one status for
// all its devices (MockConstants.State) and reads a sky's buttons only, so each purifier keeps its own
// status, acts on the buttons of its model (a sky or a mini, by the part number in its serial, as the
// app tells them apart) and notifies its new status. Once it has joined a network, it reports a proof
// token written to it into its thing's shadow on the IoT host, over HTTPS (through the process's
// proxy and trust settings).
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth;
using Android.Host;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.ConEx.Domain.Authentication.Models;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Constants;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Elmedex.ConEx.Services.Client.AppCenter.Logging;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE.Security;
using Elmedex.ConEx.Services.Networking.BLE.Serialization;
using ServiceIds = Elmedex.ConEx.Domain.Networking.BLE.Constants.Services;
using MiniButton = Elmedex.Atmo.Domain.Enums.Mini.RemoteButton;
using SkyButton = Elmedex.Atmo.Domain.Enums.Sky.RemoteButton;

namespace Purifier
{
	public class PurifierPeripheral : GattPeripheral
	{
		// The mock device's characteristics tell no properties: each is served readable, writable and notifying.
		const GattProperty Served = GattProperty.Read | GattProperty.Write | GattProperty.Notify;
		// The IoT host it leaves the factory knowing, the one the cloud stand-in hands out by default.
		const string IotHost = "standin.iot.local";
		// The status the app subscribes to and the remote button it writes (Elmedex.Atmo.Services BleConnectedAtmoUnit, BleCommandAndControlService).
		static readonly Guid StatusId = Guid.Parse ("04311000-0001-FFFF-2621-3775EDC659AD"), ButtonId = Guid.Parse ("04311002-0001-FFFF-2621-3775EDC659AD");
		static readonly HttpClient Cloud = new HttpClient ();
		readonly IBleSerializationFactory _serialization;
		readonly bool _isMini;
		readonly object _gate = new object ();
		// Its status as the app reads it (BleConnectedSkyUnit/BleConnectedMiniUnit.SetState): mode, fan speed, dust level, child lock, filters.
		byte [] _status;

		public PurifierPeripheral (string serialNumber) : base (AddressOf (serialNumber), serialNumber)
		{
			var logger = new AppCenterConsoleLogger ();
			_isMini = PartNumbers.Mini.Contains (serialNumber.Substring (10, 4));
			var serialization = _serialization = new AtmoBleSerializationFactory ();
			var cipher = new EncryptionService ("AES/CBC/ZEROBYTEPADDING", logger);
			var keys = new BleEncryptionService (cipher, serialization);
			var messages = new AuthenticationMessageEncrypter (cipher);
			// The device keeps no pairing certificates of its own, so its authentication service gets no security service.
			Device = new MockConnectedBleDevice (keys, d => new MockAuthenticationService (d, null, serialization, new SessionKeys (messages, keys, d), logger)) { Name = serialNumber };

			var discovered = new TaskCompletionSource<bool> ();
			Device.ServiceDiscovered += (sender, service) => {
				Serve (service);
				discovered.TrySetResult (true);
			};
			Device.DiscoverServices ();
			discovered.Task.Wait ();
			// The device reports all its services under one lock, so once it answers they are all served.
			Device.HasServices ();
		}

		public MockConnectedBleDevice Device { get; }

		void Serve (IService service)
		{
			var served = AddService (service.Id.ToString (), service.IsPrimary);
			service.CharacteristicDiscovered += (sender, e) => {
				var characteristic = e.Characteristic;
				var id = characteristic.Id.ToString ();
				var c = served.AddCharacteristic (id, Served);
				if (characteristic.Id == StatusId) {
					// It leaves the factory in the mock device's status, and keeps its own from then on.
					_status = characteristic.Value.ToArray ();
					c.Reading = () => { lock (_gate) return _status.ToArray (); };
					return;
				}
				c.Reading = () => characteristic.Value;
				c.Written += (s, data) => {
					if (characteristic.Id == Characteristics.Provisioning.RequestProofToken.ToGuid ())
						ReportProofToken (Encoding.UTF8.GetString (data));
					if (characteristic.Id == ButtonId)
						Press (data);
					else
						characteristic.Write (data, CancellationToken.None);
				};
				characteristic.ValueUpdated += (s, updated) => Notify (id, updated.Characteristic.Value);
			};
			service.DiscoverCharacteristics ();
		}

		/// A remote button press, as the purifier's model reads its code: power, a mode, a fan speed or
		/// the child lock changes its status, which it notifies; a mode pressed again, or power from
		/// standby, goes back to manual, as the cloud's purifier does.
		void Press (byte [] data)
		{
			var code = (ushort) ((data [0] << 8) | data [1]);
			var button = _isMini ? ((MiniButton) code).ToString () : ((SkyButton) code).ToString ();
			byte [] status;
			lock (_gate) {
				var mode = (OperatingMode) _status [0];
				if (button == "Power")
					mode = mode == OperatingMode.Standby ? OperatingMode.Manual : OperatingMode.Standby;
				else if (button is "Auto" or "Night" or "Turbo")
					mode = mode.ToString () == button ? OperatingMode.Manual : Enum.Parse<OperatingMode> (button);
				else if (button.StartsWith ("Speed") && int.TryParse (button.Substring (5), out var speed))
					(mode, _status [1]) = (OperatingMode.Manual, (byte) speed);
				else if (button == "ChildLock")
					_status [3] ^= 1;
				else
					return;
				_status [0] = (byte) mode;
				status = _status.ToArray ();
			}
			Notify (StatusId.ToString (), status);
		}

		/// On a network that reaches the cloud, the purifier reports the proof token it was given into its shadow.
		void ReportProofToken (string token)
		{
			var status = Device.GetService (ServiceIds.Networking).GetCharacteristic (Characteristics.Networking.NetworkStatus).Value;
			if (!_serialization.Deserialize<NetworkStatus> (status).IsPlatformConnected)
				return;
			var report = new JsonObject { ["state"] = new JsonObject { ["reported"] = new JsonObject { ["proofToken"] = new JsonObject { ["token"] = token, ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds () } } } };
			try {
				Cloud.Send (new HttpRequestMessage (HttpMethod.Post, $"https://{IotHost}/things/{Name}/shadow") { Content = new StringContent (report.ToJsonString (), Encoding.UTF8, "application/json") }).Dispose ();
			} catch (HttpRequestException) {
				// No cloud in reach: the report is lost, as a device's would be.
			}
		}

		// The same address for a serial number on every start, so the app finds a unit it knows again.
		static string AddressOf (string serialNumber)
			=> string.Join (":", MD5.HashData (Encoding.UTF8.GetBytes (serialNumber)).Take (6).Select (b => b.ToString ("X2")));

		/// The device's side of a session: the key its authentication service settles on with the
		/// phone also decrypts what the phone encrypts for the device afterwards (its Wi-Fi network),
		/// as the phone keeps that key for the device on its side.
		sealed class SessionKeys : IAuthenticationMessageEncrypter
		{
			readonly IAuthenticationMessageEncrypter _messages;
			readonly IBleEncryptionService _keys;
			readonly IConnectedBleDevice _device;

			public SessionKeys (IAuthenticationMessageEncrypter messages, IBleEncryptionService keys, IConnectedBleDevice device)
			{
				_messages = messages;
				_keys = keys;
				_device = device;
			}

			public AuthenticationMessage Encrypt (byte [] key, AuthenticationMessage message)
			{
				_keys.SetEncryptionKey (_device, key);
				return _messages.Encrypt (key, message);
			}

			public AuthenticationMessage Decrypt (byte [] key, AuthenticationMessage message)
			{
				_keys.SetEncryptionKey (_device, key);
				return _messages.Decrypt (key, message);
			}
		}
	}
}
