// Stands in for the Android host runtime: android.bluetooth and android.bluetooth.le (manager,
// adapter, LE scanner, GATT client and its callback, services, characteristics, descriptors).
// Scans see the stand-in peripherals in Android.Host.BluetoothRadio; a GATT client connects to one
// and its reads, writes, descriptor writes and notifications reach it. As on a phone, every GATT
// result comes back later, on another thread, through the callback, in the order asked.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.Bluetooth.LE;
using Android.Content;
using Android.Host;
using Android.OS;
using Java.Util;

namespace Android.Bluetooth
{
	public enum State
	{
		Disconnected = 0,
		Connecting = 1,
		Connected = 2,
		Disconnecting = 3,
		Off = 10,
		TurningOn = 11,
		On = 12,
		TurningOff = 13,
	}

	public enum ProfileState
	{
		Disconnected = 0,
		Connecting = 1,
		Connected = 2,
		Disconnecting = 3,
	}

	public enum GattStatus
	{
		Success = 0,
		ReadNotPermitted = 2,
		WriteNotPermitted = 3,
		InsufficientAuthentication = 5,
		RequestNotSupported = 6,
		InvalidOffset = 7,
		InvalidAttributeLength = 13,
		InsufficientEncryption = 15,
		ConnectionCongested = 143,
		Failure = 257,
	}

	[Flags]
	public enum GattProperty
	{
		Broadcast = 1,
		Read = 2,
		WriteNoResponse = 4,
		Write = 8,
		Notify = 16,
		Indicate = 32,
		SignedWrite = 64,
		ExtendedProps = 128,
	}

	public enum GattWriteType
	{
		NoResponse = 1,
		Default = 2,
		Signed = 4,
	}

	public enum GattServiceType
	{
		Primary = 0,
		Secondary = 1,
	}

	public enum BluetoothTransports
	{
		Auto = 0,
		Bredr = 1,
		Le = 2,
	}

	public class BluetoothManager : Java.Lang.Object
	{
		public BluetoothAdapter Adapter => BluetoothAdapter.DefaultAdapter;
	}

	public sealed class BluetoothAdapter : Java.Lang.Object
	{
		public const string ActionStateChanged = "android.bluetooth.adapter.action.STATE_CHANGED";
		public const string ExtraState = "android.bluetooth.adapter.extra.STATE";

		public interface ILeScanCallback : Android.Runtime.IJavaObject
		{
			void OnLeScan (BluetoothDevice device, int rssi, byte [] scanRecord);
		}

		readonly BluetoothLeScanner scanner = new BluetoothLeScanner ();
		readonly Dictionary<ILeScanCallback, ScanCallback> leScans = new Dictionary<ILeScanCallback, ScanCallback> ();

		BluetoothAdapter () { }

		public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter ();

		public bool IsEnabled => BluetoothRadio.IsEnabled;
		/// <summary>
		/// Only On or Off ever comes from this stub; Android also reports TurningOn and TurningOff
		/// while the radio changes state.
		/// </summary>
		public State State => BluetoothRadio.IsEnabled ? State.On : State.Off;

		/// The LE scanner, or null while Bluetooth is off.
		public BluetoothLeScanner BluetoothLeScanner => IsEnabled ? scanner : null;

		public BluetoothDevice GetRemoteDevice (string address)
		{
			// Lowercase hex digits pass this check and are then uppercased, so a lowercase address
			// works here; Android's own address check accepts only uppercase letters and throws
			// IllegalArgumentException for it.
			if (address == null || address.Length != 17 || address.Where ((c, i) => i % 3 == 2 ? c != ':' : !Uri.IsHexDigit (c)).Any ())
				throw new Java.Lang.IllegalArgumentException (address + " is not a valid Bluetooth address");
			return new BluetoothDevice (address.ToUpperInvariant ());
		}

		public bool StartLeScan (UUID [] serviceUuids, ILeScanCallback callback)
		{
			if (!IsEnabled)
				return false;
			var relay = new LegacyScan (callback);
			lock (leScans)
				leScans [callback] = relay;
			var filters = serviceUuids?.Select (u => new ScanFilter.Builder ().SetServiceUuid (new ParcelUuid (u)).Build ()).ToList ();
			scanner.Start (filters, relay, all: true);
			return true;
		}

		public void StopLeScan (ILeScanCallback callback)
		{
			ScanCallback relay;
			lock (leScans) {
				if (!leScans.Remove (callback, out relay))
					return;
			}
			scanner.StopScan (relay);
		}

		sealed class LegacyScan : ScanCallback
		{
			readonly ILeScanCallback target;

			public LegacyScan (ILeScanCallback target) { this.target = target; }

			public override void OnScanResult (ScanCallbackType callbackType, ScanResult result)
				=> target.OnLeScan (result.Device, result.Rssi, result.ScanRecord.GetBytes ());
		}
	}

	public class BluetoothDevice : Java.Lang.Object
	{
		internal BluetoothDevice (string address) { Address = address; }

		public string Address { get; }
		public string Name => BluetoothRadio.Find (Address)?.Name;

		public BluetoothGatt ConnectGatt (Context context, bool autoConnect, BluetoothGattCallback callback)
			=> ConnectGatt (context, autoConnect, callback, BluetoothTransports.Auto);

		/// <summary>
		/// autoConnect and transport are ignored. The stub makes one direct attempt and, if the
		/// peripheral is missing or not connectable, reports status 133 and Disconnected. Android
		/// with autoConnect true instead keeps waiting for the device to appear.
		/// </summary>
		public BluetoothGatt ConnectGatt (Context context, bool autoConnect, BluetoothGattCallback callback, BluetoothTransports transport)
		{
			var gatt = new BluetoothGatt (this, callback);
			gatt.Connect ();
			return gatt;
		}
	}

	public abstract class BluetoothGattCallback : Java.Lang.Object
	{
		public virtual void OnConnectionStateChange (BluetoothGatt gatt, GattStatus status, ProfileState newState) { }
		public virtual void OnServicesDiscovered (BluetoothGatt gatt, GattStatus status) { }
		public virtual void OnCharacteristicRead (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status) { }
		public virtual void OnCharacteristicWrite (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status) { }
		public virtual void OnCharacteristicChanged (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic) { }
		public virtual void OnDescriptorWrite (BluetoothGatt gatt, BluetoothGattDescriptor descriptor, GattStatus status) { }
	}

	/// A GATT client connection to one peripheral.
	public sealed class BluetoothGatt : Java.Lang.Object
	{
		// The status Android reports when a connection cannot be made (GATT_ERROR).
		const GattStatus GattError = (GattStatus) 133;

		readonly BluetoothGattCallback callback;
		readonly object gate = new object ();
		readonly HashSet<BluetoothGattCharacteristic> notifying = new HashSet<BluetoothGattCharacteristic> ();
		Task queue = Task.CompletedTask;
		GattPeripheral peer;
		List<BluetoothGattService> services = new List<BluetoothGattService> ();
		ProfileState state;
		bool closed;

		internal BluetoothGatt (BluetoothDevice device, BluetoothGattCallback callback)
		{
			Device = device;
			this.callback = callback;
		}

		public BluetoothDevice Device { get; }

		public IList<BluetoothGattService> Services {
			get { lock (gate) return services.ToList (); }
		}

		public BluetoothGattService GetService (UUID uuid) => Services.FirstOrDefault (s => s.Uuid.Equals (uuid));

		// Runs a callback after those asked before it, on a pool thread.
		void Post (Action<BluetoothGattCallback> call)
		{
			lock (gate) {
				queue = queue.ContinueWith (_ => {
					if (!closed)
						call (callback);
				}, TaskScheduler.Default);
			}
		}

		bool IsConnected {
			get { lock (gate) return state == ProfileState.Connected && !closed; }
		}

		public bool Connect ()
		{
			lock (gate) {
				if (closed)
					return false;
				if (state != ProfileState.Disconnected)
					return true;
				state = ProfileState.Connecting;
			}
			Post (cb => {
				// Setting up the link takes a radio a moment, as on a phone: the callback never comes
				// before ConnectGatt has returned to its caller.
				System.Threading.Thread.Sleep (100);
				var p = BluetoothRadio.Find (Device.Address);
				if (!BluetoothRadio.IsEnabled || p == null || !p.IsConnectable) {
					lock (gate) state = ProfileState.Disconnected;
					cb.OnConnectionStateChange (this, GattError, ProfileState.Disconnected);
					return;
				}
				lock (gate) {
					peer = p;
					state = ProfileState.Connected;
				}
				p.Notified += OnPeerNotified;
				cb.OnConnectionStateChange (this, GattStatus.Success, ProfileState.Connected);
			});
			return true;
		}

		public void Disconnect ()
		{
			GattPeripheral p;
			lock (gate) {
				if (state == ProfileState.Disconnected)
					return;
				state = ProfileState.Disconnected;
				p = peer;
				peer = null;
			}
			if (p != null)
				p.Notified -= OnPeerNotified;
			Post (cb => cb.OnConnectionStateChange (this, GattStatus.Success, ProfileState.Disconnected));
		}

		/// Ends the client: no callback comes after this.
		public void Close ()
		{
			GattPeripheral p;
			lock (gate) {
				closed = true;
				state = ProfileState.Disconnected;
				p = peer;
				peer = null;
			}
			if (p != null)
				p.Notified -= OnPeerNotified;
		}

		public bool DiscoverServices ()
		{
			if (!IsConnected)
				return false;
			Post (cb => {
				GattPeripheral p;
				lock (gate) p = peer;
				if (p == null)
					return;
				var found = p.Services.Select (s => new BluetoothGattService (s)).ToList ();
				lock (gate) services = found;
				cb.OnServicesDiscovered (this, GattStatus.Success);
			});
			return true;
		}

		PeripheralCharacteristic PeerCharacteristic (BluetoothGattCharacteristic c)
		{
			lock (gate)
				return peer?.FindCharacteristic (c.Uuid.ToString ());
		}

		public bool ReadCharacteristic (BluetoothGattCharacteristic characteristic)
		{
			if (!IsConnected || !characteristic.Properties.HasFlag (GattProperty.Read))
				return false;
			Post (cb => {
				var pc = PeerCharacteristic (characteristic);
				if (pc != null)
					characteristic.SetValue (pc.Read ());
				cb.OnCharacteristicRead (this, characteristic, pc != null ? GattStatus.Success : GattStatus.Failure);
			});
			return true;
		}

		public bool WriteCharacteristic (BluetoothGattCharacteristic characteristic)
		{
			if (!IsConnected || (characteristic.Properties & (GattProperty.Write | GattProperty.WriteNoResponse)) == 0)
				return false;
			var data = characteristic.GetValue ();
			Post (cb => {
				var pc = PeerCharacteristic (characteristic);
				pc?.Write (data);
				cb.OnCharacteristicWrite (this, characteristic, pc != null ? GattStatus.Success : GattStatus.Failure);
			});
			return true;
		}

		public bool WriteDescriptor (BluetoothGattDescriptor descriptor)
		{
			if (!IsConnected)
				return false;
			// Reports success without sending anything to the peripheral, unlike Android, which
			// writes the descriptor over the air. Only the value set locally on the descriptor
			// matters, as OnPeerNotified reads it.
			Post (cb => cb.OnDescriptorWrite (this, descriptor, GattStatus.Success));
			return true;
		}

		/// Turns local delivery of a characteristic's notifications on or off; the peripheral sends
		/// them once its client configuration descriptor has been written too.
		public bool SetCharacteristicNotification (BluetoothGattCharacteristic characteristic, bool enable)
		{
			lock (gate) {
				if (enable)
					notifying.Add (characteristic);
				else
					notifying.Remove (characteristic);
			}
			return true;
		}

		void OnPeerNotified (PeripheralCharacteristic pc)
		{
			BluetoothGattCharacteristic c;
			lock (gate)
				c = notifying.FirstOrDefault (n => n.Uuid.Equals (UUID.FromString (pc.Uuid)));
			var cccd = c?.GetDescriptor (BluetoothGattDescriptor.ClientConfigurationUuid)?.GetValue ();
			// Delivery depends only on the local client configuration value having a nonzero first
			// byte, even if WriteDescriptor was never called; on Android the peripheral sends only
			// once that descriptor write reaches it. EnableIndicationValue passes this check too.
			if (c == null || cccd == null || cccd.Length == 0 || cccd [0] == 0)
				return;
			var value = pc.Value;
			Post (cb => {
				c.SetValue (value);
				cb.OnCharacteristicChanged (this, c);
			});
		}
	}

	public class BluetoothGattService : Java.Lang.Object
	{
		internal BluetoothGattService (PeripheralService s)
		{
			Uuid = UUID.FromString (s.Uuid);
			Type = s.IsPrimary ? GattServiceType.Primary : GattServiceType.Secondary;
			Characteristics = s.Characteristics.Select (c => new BluetoothGattCharacteristic (c, this)).ToList ();
		}

		public UUID Uuid { get; }
		public GattServiceType Type { get; }
		public IList<BluetoothGattCharacteristic> Characteristics { get; }

		public BluetoothGattCharacteristic GetCharacteristic (UUID uuid) => Characteristics.FirstOrDefault (c => c.Uuid.Equals (uuid));
	}

	public class BluetoothGattCharacteristic : Java.Lang.Object
	{
		byte [] value;

		internal BluetoothGattCharacteristic (PeripheralCharacteristic c, BluetoothGattService service)
		{
			Uuid = UUID.FromString (c.Uuid);
			Properties = c.Properties;
			Service = service;
			WriteType = c.Properties.HasFlag (GattProperty.WriteNoResponse) ? GattWriteType.NoResponse : GattWriteType.Default;
			Descriptors = (c.Properties & (GattProperty.Notify | GattProperty.Indicate)) != 0
				? new List<BluetoothGattDescriptor> { new BluetoothGattDescriptor (BluetoothGattDescriptor.ClientConfigurationUuid, this) }
				: new List<BluetoothGattDescriptor> ();
		}

		public UUID Uuid { get; }
		public GattProperty Properties { get; }
		public GattWriteType WriteType { get; set; }
		public BluetoothGattService Service { get; }
		public IList<BluetoothGattDescriptor> Descriptors { get; }

		public BluetoothGattDescriptor GetDescriptor (UUID uuid) => Descriptors.FirstOrDefault (d => d.Uuid.Equals (uuid));

		public byte [] GetValue () => value?.ToArray ();

		public bool SetValue (byte [] value)
		{
			this.value = value?.ToArray ();
			return true;
		}

		public bool SetValue (string value) => SetValue (Encoding.UTF8.GetBytes (value));
	}

	public class BluetoothGattDescriptor : Java.Lang.Object
	{
		/// The Client Characteristic Configuration descriptor (0x2902).
		public static readonly UUID ClientConfigurationUuid = UUID.FromString ("00002902-0000-1000-8000-00805f9b34fb");
		public static IList<byte> EnableNotificationValue => new byte [] { 0x01, 0x00 };
		public static IList<byte> EnableIndicationValue => new byte [] { 0x02, 0x00 };
		public static IList<byte> DisableNotificationValue => new byte [] { 0x00, 0x00 };

		byte [] value;

		internal BluetoothGattDescriptor (UUID uuid, BluetoothGattCharacteristic characteristic)
		{
			Uuid = uuid;
			Characteristic = characteristic;
		}

		public UUID Uuid { get; }
		public BluetoothGattCharacteristic Characteristic { get; }

		public byte [] GetValue () => value?.ToArray ();

		public bool SetValue (byte [] value)
		{
			this.value = value?.ToArray ();
			return true;
		}
	}
}

namespace Android.Bluetooth.LE
{
	public enum ScanCallbackType
	{
		AllMatches = 1,
		FirstMatch = 2,
		MatchLost = 4,
	}

	public enum ScanFailure
	{
		AlreadyStarted = 1,
		ApplicationRegistrationFailed = 2,
		InternalError = 3,
		FeatureUnsupported = 4,
	}

	public abstract class ScanCallback : Java.Lang.Object
	{
		public virtual void OnScanResult (ScanCallbackType callbackType, ScanResult result) { }
		public virtual void OnBatchScanResults (IList<ScanResult> results) { }
		public virtual void OnScanFailed (ScanFailure errorCode) { }
	}

	public class ScanResult : Java.Lang.Object
	{
		internal ScanResult (BluetoothDevice device, ScanRecord scanRecord, int rssi)
		{
			Device = device;
			ScanRecord = scanRecord;
			Rssi = rssi;
		}

		public BluetoothDevice Device { get; }
		public ScanRecord ScanRecord { get; }
		public int Rssi { get; }
	}

	/// What a peripheral advertises, as fields and as the raw advertising bytes.
	public class ScanRecord : Java.Lang.Object
	{
		internal ScanRecord (GattPeripheral p)
		{
			DeviceName = p.Name;
			TxPowerLevel = p.TxPowerLevel;
			if (p.ManufacturerData.Count > 0) {
				ManufacturerSpecificData = new Android.Util.SparseArray ();
				foreach (var m in p.ManufacturerData)
					ManufacturerSpecificData.Put (m.Key, m.Value);
			}
			if (p.ServiceData.Count > 0)
				ServiceData = p.ServiceData.ToDictionary (d => ParcelUuid.FromString (d.Key), d => d.Value);
			if (p.AdvertisedServiceUuids.Count > 0)
				ServiceUuids = p.AdvertisedServiceUuids.Select (ParcelUuid.FromString).ToList ();
		}

		public string DeviceName { get; }
		public int TxPowerLevel { get; }
		public Android.Util.SparseArray ManufacturerSpecificData { get; }
		public IDictionary<ParcelUuid, byte []> ServiceData { get; }
		public IList<ParcelUuid> ServiceUuids { get; }

		public byte [] GetManufacturerSpecificData (int manufacturerId) => ManufacturerSpecificData?.Get (manufacturerId) as byte [];

		/// The advertising data structures: flags, 128-bit service UUIDs, name, TX power,
		/// manufacturer data.
		public byte [] GetBytes ()
		{
			var bytes = new List<byte> ();
			void Add (byte type, IEnumerable<byte> data)
			{
				var d = data.ToList ();
				bytes.Add ((byte) (d.Count + 1));
				bytes.Add (type);
				bytes.AddRange (d);
			}
			// The flags byte is always 0x06, and all service UUIDs go out as one complete 128-bit
			// list; service data is left out. Android returns the advertisement bytes as received,
			// so lengths and field types can differ.
			Add (0x01, new byte [] { 0x06 });
			if (ServiceUuids != null)
				Add (0x07, ServiceUuids.SelectMany (UuidBytes));
			if (DeviceName != null)
				Add (0x09, Encoding.UTF8.GetBytes (DeviceName));
			if (TxPowerLevel != int.MinValue)
				Add (0x0A, new [] { (byte) (sbyte) TxPowerLevel });
			for (int i = 0; ManufacturerSpecificData != null && i < ManufacturerSpecificData.Size (); i++) {
				int key = ManufacturerSpecificData.KeyAt (i);
				Add (0xFF, new [] { (byte) key, (byte) (key >> 8) }.Concat (GetManufacturerSpecificData (key)));
			}
			return bytes.ToArray ();
		}

		// A 128-bit UUID goes on the air least significant byte first.
		static IEnumerable<byte> UuidBytes (ParcelUuid u) => Convert.FromHexString (u.ToString ().Replace ("-", "")).Reverse ();
	}

	public sealed class ScanFilter : Java.Lang.Object
	{
		ScanFilter (ParcelUuid serviceUuid) { ServiceUuid = serviceUuid; }

		public ParcelUuid ServiceUuid { get; }

		internal bool Matches (GattPeripheral p)
			=> ServiceUuid == null || p.AdvertisedServiceUuids.Any (u => Guid.Parse (u) == Guid.Parse (ServiceUuid.ToString ()));

		public sealed class Builder : Java.Lang.Object
		{
			ParcelUuid serviceUuid;

			public Builder SetServiceUuid (ParcelUuid serviceUuid)
			{
				this.serviceUuid = serviceUuid;
				return this;
			}

			public ScanFilter Build () => new ScanFilter (serviceUuid);
		}
	}

	public sealed class ScanSettings : Java.Lang.Object
	{
		public sealed class Builder : Java.Lang.Object
		{
			public ScanSettings Build () => new ScanSettings ();
		}
	}

	/// Reports each peripheral in range that passes the filters, once per scan, including those
	/// that come into range while the scan runs. As on Android, callbacks come one after another,
	/// never two at once.
	public sealed class BluetoothLeScanner : Java.Lang.Object
	{
		readonly Dictionary<ScanCallback, (IList<ScanFilter> Filters, HashSet<string> Seen)> scans = new Dictionary<ScanCallback, (IList<ScanFilter>, HashSet<string>)> ();
		Task delivered = Task.CompletedTask;

		internal BluetoothLeScanner ()
		{
			BluetoothRadio.PeripheralAdded += p => {
				List<ScanCallback> active;
				lock (scans)
					active = scans.Keys.ToList ();
				foreach (var cb in active)
					Report (cb, p);
			};
		}

		public void StartScan (ScanCallback callback) => Start (null, callback, all: true);

		/// <summary>
		/// The settings are ignored, so scan mode, callback type and report delay make no
		/// difference here, unlike on Android.
		/// </summary>
		public void StartScan (IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback) => Start (filters, callback, all: true);

		internal void Start (IList<ScanFilter> filters, ScanCallback callback, bool all)
		{
			lock (scans) {
				if (scans.ContainsKey (callback)) {
					Deliver (() => callback.OnScanFailed (ScanFailure.AlreadyStarted));
					return;
				}
				scans [callback] = (filters, new HashSet<string> ());
			}
			foreach (var p in BluetoothRadio.Peripherals)
				Report (callback, p);
		}

		public void StopScan (ScanCallback callback)
		{
			lock (scans)
				scans.Remove (callback);
		}

		void Deliver (Action callback)
		{
			lock (scans)
				delivered = delivered.ContinueWith (_ => callback (), TaskScheduler.Default);
		}

		void Report (ScanCallback callback, GattPeripheral p)
		{
			Deliver (() => {
				lock (scans) {
					if (!BluetoothRadio.IsEnabled || !scans.TryGetValue (callback, out var scan))
						return;
					if (scan.Filters != null && scan.Filters.Count > 0 && !scan.Filters.Any (f => f.Matches (p)))
						return;
					// Each address is reported once per scan; Android with AllMatches reports
					// every advertisement it hears, so the same device comes back again and again.
					if (!scan.Seen.Add (p.Address))
						return;
				}
				callback.OnScanResult (ScanCallbackType.AllMatches, new ScanResult (new BluetoothDevice (p.Address), new ScanRecord (p), p.Rssi));
			});
		}
	}
}

namespace Android.OS
{
	public sealed class ParcelUuid : Java.Lang.Object
	{
		public ParcelUuid (UUID uuid) { Uuid = uuid; }

		public UUID Uuid { get; }

		public static ParcelUuid FromString (string uuid) => new ParcelUuid (UUID.FromString (uuid));

		public override bool Equals (object obj) => obj is ParcelUuid other && other.Uuid.Equals (Uuid);
		public override int GetHashCode () => Uuid.GetHashCode ();
		public override string ToString () => Uuid.ToString ();
	}
}

namespace Android.Util
{
	/// Maps int keys to objects, kept in key order.
	public class SparseArray : Java.Lang.Object
	{
		readonly SortedList<int, object> items = new SortedList<int, object> ();

		public int Size () => items.Count;
		public int KeyAt (int index) => items.Keys [index];
		public object Get (int key) => items.TryGetValue (key, out var v) ? v : null;
		public void Put (int key, object value) => items [key] = value;
	}
}
