/*
 * Simulates Bluetooth discovery and connection of units, with behaviour steered by static settings
 * shared across all instances. Discovery and connect calls first wait a configurable delay. They
 * then throw until their per-instance attempt counter passes the configured failure count, after
 * which they return fake things. Connect builds a device from an injected factory, wraps it in a
 * sky or mini unit chosen by DiscoveredUnitType, and copies the discovered name onto both.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.Atmo.Services.Things.Models;
using Elmedex.ConEx.Domain.Exceptions;
using Elmedex.ConEx.Domain.Exceptions.BLE;
using Elmedex.ConEx.Domain.Exceptions.Things;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE;

namespace Elmedex.Atmo.Services.Things {
	public class MockBluetoothAtmoUnitsService : IBluetoothAtmoUnitsService {


		/// <summary>
		/// These statics are global to every instance, so a value set for one scenario stays in
		/// force for later ones until it is set back.
		/// </summary>
		public static bool IsBluetoothOn { get; set; } = true;
		public static int FailedDiscoveryAttempts { get; set; } = 0;
		public static int FailedConnectionAttempts { get; set; } = 0;

		public static TimeSpan DiscoveryDelay { get; set; } = TimeSpan.FromSeconds( 5 );
		public static TimeSpan ConnectionDelay { get; set; } = TimeSpan.FromSeconds( 2 );
		public static bool IsDiscoverEnabled { get; set; } = true;
		public static AtmoUnitType DiscoveredUnitType { get; set; }

		/// <summary>
		/// Per-instance counters that only ever grow and are never reset, so a new failure count is
		/// compared against attempts this instance has already made.
		/// </summary>
		private int _discoverAttemptCount = 0;
		private int _connectAttemptCount = 0;

		private readonly Func<IConnectedBleDevice> _createConnectedBleDevice;
		private readonly Func<IConnectedBleDevice, IBleConnectedSkyUnit> _createConnectedSkyUnit;
		private readonly Func<IConnectedBleDevice, IBleConnectedMiniUnit> _createConnectedMiniUnit;

		public MockBluetoothAtmoUnitsService(
			Func<IConnectedBleDevice> createConnectedBleDevice,
			Func<IConnectedBleDevice, IBleConnectedSkyUnit> createConnectedSkyUnit,
			Func<IConnectedBleDevice, IBleConnectedMiniUnit> createConnectedMiniUnit )
		{
			_createConnectedBleDevice = createConnectedBleDevice;
			_createConnectedSkyUnit = createConnectedSkyUnit;
			_createConnectedMiniUnit = createConnectedMiniUnit;
		}

		public bool CanDiscoverNearbyThings()
		{
			return IsBluetoothOn;
		}

		public async Task<IDiscoveredBluetoothThing> DiscoverNearestThingAsync(
			CancellationToken cancellationToken,
			string bleDeviceName = null,
			Guid? bluetoothId = null )
		{
			// The delay honours the token, so cancelling ends the call with a
			// TaskCanceledException before any discovery attempt is counted.
			await Task.Delay( DiscoveryDelay, cancellationToken );
			return DiscoverNearbyThing( bleDeviceName );
		}

		public IDiscoveredBluetoothThing DiscoverNearbyThing( string name = null )
		{
			name = name ?? "mock-bluetooth-thing";

			// The post-increment compares the old count: with FailedDiscoveryAttempts = 2, calls
			// one and two throw and call three succeeds.
			if ( _discoverAttemptCount++ < FailedDiscoveryAttempts ) {
				throw new NoThingsNearbyException( "Scan did not find any ble units." );
			}

			// Each success gets a fresh random Guid, so repeated discoveries of the same name give
			// different identities.
			return new MockDiscoveredBluetoothThing( Guid.NewGuid() ) { Name = name };
		}

		public bool TryGetManufacturerData( IAdvertisementData advertisementData, out ElmedexManufacturerData manufacturerData )
		{
			// Always reports success with a default value, whatever the advertisement holds.
			manufacturerData = default( ElmedexManufacturerData );
			return true;
		}

		public async Task<IBleConnectedAtmoUnit> ConnectAsync( IDiscoveredBluetoothThing thing )
		{
			await Task.Delay( ConnectionDelay );
			// Uses the same counting scheme as discovery; this delay takes no token, so it cannot
			// be cancelled.
			if ( _connectAttemptCount++ < FailedConnectionAttempts )
				throw new BleConnectionException();
			return Connect( thing );
		}

		public IBleConnectedAtmoUnit Connect( IDiscoveredBluetoothThing thing )
		{
			// The as-cast yields null when the factory returns some other device type; the unit
			// factory then receives null and the name copy below is skipped.
			var device = _createConnectedBleDevice() as MockConnectedBleDevice;
			// Any value other than Sky gets a mini unit.
			var unit = DiscoveredUnitType == AtmoUnitType.Sky
				? _createConnectedSkyUnit( device )
				: (IBleConnectedAtmoUnit)_createConnectedMiniUnit( device );
			unit.Name = thing.Name;

			// Mock away real ID persisted on Bluetooth service
			if ( device != null && !string.IsNullOrEmpty( thing.Name ) ) {
				device.Name = thing.Name;
			}

			return unit;
		}

		public async Task DisconnectFromThingAsync( IConnectedBluetoothThing thing )
		{
			await thing.BleDevice.DisconnectAsync();
		}

		public void DisconnectFromThing( IConnectedBluetoothThing thing )
		{
			thing.BleDevice.DisconnectAsync();
		}

		public CancellationTokenSource BeginDiscovery( TimeSpan duration )
		{
			// Returns a new source that nothing here cancels; the duration plays no part.
			return new CancellationTokenSource();
		}

		public Task<IEnumerable<IDiscoveredBluetoothThing>> DiscoverNearbyThingsAsync( CancellationToken cancellationToken = default( CancellationToken ), TimeSpan duration = default( TimeSpan ) )
		{
			// Callers of the list-based discovery always get NotSupportedException.
			throw new NotSupportedException();
		}
	}
}
