namespace Elmedex.Atmo.Domain.Models.Things
{
    using Elmedex.Atmo.Domain.Enums.Sky;
    using Elmedex.ConEx.Domain.Models.Things;
    
    public interface ICloudConnectedSkyUnit : IConnectedSkyUnit, ICloudConnectedAtmoUnit
    {
        /// <summary>
        /// Gets usage info for unit in the past few days
        /// </summary>
        /// <value>The usage.</value>
        SkyUsageInfo Usage { get; }
    }
}
