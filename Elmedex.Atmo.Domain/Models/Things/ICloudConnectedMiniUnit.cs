using Elmedex.Atmo.Domain.Enums.Sky;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.Atmo.Domain.Models.Things
{
    public interface ICloudConnectedMiniUnit : IConnectedMiniUnit, ICloudConnectedAtmoUnit
    {
        /// <summary>
        /// Gets usage info for unit in the past few days
        /// </summary>
        /// <value>The usage.</value>
        MiniUsageInfo Usage { get; }
    }


}
