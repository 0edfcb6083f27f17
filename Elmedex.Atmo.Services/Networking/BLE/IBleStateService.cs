using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Networking.BLE;

namespace Elmedex.Atmo.Services.Networking.BLE
{
	/// <summary>
	/// Bluetooth LE Generic Interface.  Allows devices to communicate with the bluetooth interface in the cloud
	/// </summary>
    public interface IBleStateService
    {
	    Task<byte[]>
		    // ReSharper disable once InconsistentNaming
		    // SKY_STATUS characteristic is defined as all caps
		    // Defines the service used to update all of the pillar information
		    RetrieveSkyStatusAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken);
	    Task<sbyte> RetrieveUtcOffsetAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken);
	    Task<sbyte> SendUtcOffsetAsync(IConnectedBleDevice bleDevice, sbyte utcOffset, CancellationToken cancellationToken);
	    Task<string> RetrieveGeoLocationAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken);
	    Task<string> SendGeoLocationAsync(IConnectedBleDevice bleDevice, string geoLocation, CancellationToken cancellationToken);
	    Task<string> RetrieveHEPASerialAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken);
	    Task<string> RetrieveCarbonSerialAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken);
	    Task<string> SendIsoCountryCodeAsync(IConnectedBleDevice bleDevice, string IsoCountryCode, CancellationToken cancellationToken);
    }
}
