// Stands in for a purifier in range of the phone's Bluetooth: a GATT peripheral on the radio
// stand-in (Android.Host.BluetoothRadio) that advertises its serial number as its name, the form
// the app's scan takes (part 005 BluetoothAtmoUnitsService), and serves the services and
// characteristics of part 005's own mock device (MockConnectedBleDevice), handing each read, write
// and notification on to it. Once it has joined a network, it reports a proof token written to it
// into its thing's shadow on the IoT host, over HTTPS (through the process's proxy and trust settings).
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

namespace Purifier
{
	public class PurifierPeripheral : GattPeripheral
	{
		// The mock device's characteristics tell no properties: each is served readable, writable and notifying.
		const GattProperty Served = GattProperty.Read | GattProperty.Write | GattProperty.Notify;
		// The IoT host it leaves the factory knowing, the one the cloud stand-in hands out by default.
		const string IotHost = "standin.iot.local";
		static readonly HttpClient Cloud = new HttpClient ();
		readonly IBleSerializationFactory _serialization;

		public PurifierPeripheral (string serialNumber) : base (AddressOf (serialNumber), serialNumber)
		{
			var logger = new AppCenterConsoleLogger ();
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
				c.Reading = () => characteristic.Value;
				c.Written += (s, data) => {
					if (characteristic.Id == Characteristics.Provisioning.RequestProofToken.ToGuid ())
						ReportProofToken (Encoding.UTF8.GetString (data));
					characteristic.Write (data, CancellationToken.None);
				};
				characteristic.ValueUpdated += (s, updated) => Notify (id, updated.Characteristic.Value);
			};
			service.DiscoverCharacteristics ();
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
