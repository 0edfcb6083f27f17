namespace Elmedex.Atmo.Domain.Models.Things
{
    using Elmedex.Atmo.Domain.Enums.Sky;
    using Elmedex.ConEx.Domain.Models;

    /// <summary>
    /// Represents an interface for a connected Sky unit.
    /// </summary>
    public interface IConnectedSkyUnit : IConnectedAtmoUnit<RemoteButton>
    {
        Filters.Prefilter Prefilter { get; }

        Filters.HepaFilter HepaFilter { get; }

        Filters.CarbonFilter CarbonFilter { get; }
    }
}
