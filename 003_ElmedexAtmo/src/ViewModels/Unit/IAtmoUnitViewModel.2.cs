using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Domain.Models;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public interface IAtmoUnitViewModel<TConnected, TCloudConnected, TBleConnected> : IAtmoUnitViewModel
        where TConnected : class, IConnectedAtmoUnit
        where TCloudConnected : class, TConnected, ICloudConnectedAtmoUnit
        where TBleConnected : class, TConnected, IBleConnectedAtmoUnit
    {
        TBleConnected BleConnected { get; set; }

        TCloudConnected CloudConnected { get; set; }

        TConnected Connected { get; }
    }
}
