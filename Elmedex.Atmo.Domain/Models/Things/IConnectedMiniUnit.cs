namespace Elmedex.Atmo.Domain.Models.Things
{
    using Elmedex.Atmo.Domain.Enums.Mini;
    using Elmedex.ConEx.Domain.Models;

    /// <summary>
    /// Represents an interface for a connected Mini unit.
    /// </summary>
    public interface IConnectedMiniUnit : IConnectedAtmoUnit<RemoteButton>
    {
        Filters.Filter Filter { get; }
    }
}
