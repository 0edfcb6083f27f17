/*
 * Narrows the generic Bluetooth things service to BLE-connected Atmo units and adds a Try-style
 * read of manufacturer data from advertisement data.
 */
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Services.Things;
using System.Diagnostics.CodeAnalysis;

namespace Elmedex.Atmo.Services.Things
{
    public interface IBluetoothAtmoUnitsService : IBluetoothThingsService<IBleConnectedAtmoUnit>
    {
        /// <summary>
        /// The attribute silences an analysis rule about operator overloads, on the grounds that
        /// this is a Try method.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "This is a Try method")]
        bool TryGetManufacturerData(IAdvertisementData advertisementData, out ElmedexManufacturerData manufacturerData);
    }
}
