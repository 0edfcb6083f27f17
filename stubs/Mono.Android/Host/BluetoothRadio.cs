// Stands in for the Android host runtime: the air around the phone's Bluetooth radio. It is not an
// Android API: a start or a test puts stand-in purifiers (GATT peripherals with services,
// characteristics and values) in range here, and the android.bluetooth stand-in scans, connects,
// reads, writes and takes notifications from them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Bluetooth;
using Android.Content;

namespace Android.Host
{
	public static class BluetoothRadio
	{
		static readonly List<GattPeripheral> peripherals = new List<GattPeripheral> ();

		public static bool IsEnabled { get; private set; } = true;

		internal static event Action<GattPeripheral> PeripheralAdded;

		/// Switches the phone's Bluetooth on or off, broadcasting each state as Android does.
		public static void SetEnabled (bool enabled)
		{
			if (enabled == IsEnabled)
				return;
			Broadcast (enabled ? State.TurningOn : State.TurningOff);
			IsEnabled = enabled;
			Broadcast (enabled ? State.On : State.Off);
		}

		static void Broadcast (State state)
		{
			var intent = new Intent (BluetoothAdapter.ActionStateChanged);
			intent.PutExtra (BluetoothAdapter.ExtraState, (int) state);
			AndroidDevice.SendBroadcast (intent);
		}

		public static IReadOnlyList<GattPeripheral> Peripherals {
			get { lock (peripherals) return peripherals.ToList (); }
		}

		public static void Add (GattPeripheral peripheral)
		{
			lock (peripherals)
				peripherals.Add (peripheral);
			PeripheralAdded?.Invoke (peripheral);
		}

		public static void Remove (GattPeripheral peripheral)
		{
			lock (peripherals)
				peripherals.Remove (peripheral);
		}

		public static GattPeripheral Find (string address)
		{
			lock (peripherals)
				return peripherals.FirstOrDefault (p => string.Equals (p.Address, address, StringComparison.OrdinalIgnoreCase));
		}
	}

	/// A device in range: what it advertises and the GATT services it serves.
	public class GattPeripheral
	{
		public GattPeripheral (string address, string name)
		{
			Address = address;
			Name = name;
		}

		public string Address { get; }
		public string Name { get; set; }
		public int Rssi { get; set; } = -60;
		public int TxPowerLevel { get; set; } = int.MinValue;
		public bool IsConnectable { get; set; } = true;
		public Dictionary<int, byte []> ManufacturerData { get; } = new Dictionary<int, byte []> ();
		public Dictionary<string, byte []> ServiceData { get; } = new Dictionary<string, byte []> ();
		public List<string> AdvertisedServiceUuids { get; } = new List<string> ();
		public List<PeripheralService> Services { get; } = new List<PeripheralService> ();

		internal event Action<PeripheralCharacteristic> Notified;

		public PeripheralService AddService (string uuid, bool primary = true)
		{
			var s = new PeripheralService (uuid, primary);
			Services.Add (s);
			return s;
		}

		public PeripheralCharacteristic FindCharacteristic (string uuid)
			=> Services.SelectMany (s => s.Characteristics).FirstOrDefault (c => Guid.Parse (c.Uuid) == Guid.Parse (uuid));

		/// Sets a characteristic's value and notifies the centrals that subscribed to it.
		public void Notify (string characteristicUuid, byte [] value)
		{
			var c = FindCharacteristic (characteristicUuid) ?? throw new ArgumentException ("No characteristic " + characteristicUuid, nameof (characteristicUuid));
			c.Value = value;
			Notified?.Invoke (c);
		}
	}

	public class PeripheralService
	{
		internal PeripheralService (string uuid, bool primary)
		{
			Uuid = uuid;
			IsPrimary = primary;
		}

		public string Uuid { get; }
		public bool IsPrimary { get; }
		public List<PeripheralCharacteristic> Characteristics { get; } = new List<PeripheralCharacteristic> ();

		public PeripheralCharacteristic AddCharacteristic (string uuid, GattProperty properties, byte [] value = null)
		{
			var c = new PeripheralCharacteristic (uuid, properties) { Value = value ?? new byte [0] };
			Characteristics.Add (c);
			return c;
		}
	}

	public class PeripheralCharacteristic
	{
		internal PeripheralCharacteristic (string uuid, GattProperty properties)
		{
			Uuid = uuid;
			Properties = properties;
		}

		public string Uuid { get; }
		public GattProperty Properties { get; }
		public byte [] Value { get; set; }

		/// Answers a central's read, when the value is made at the time it is read; else Value.
		public Func<byte []> Reading { get; set; }

		/// Raised with the bytes a central wrote.
		public event EventHandler<byte []> Written;

		internal byte [] Read () => Reading != null ? Reading () : Value;

		internal void Write (byte [] data)
		{
			Value = data;
			Written?.Invoke (this, data);
		}
	}
}
