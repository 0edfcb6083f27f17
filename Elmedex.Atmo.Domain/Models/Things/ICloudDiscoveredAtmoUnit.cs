/*
 * A unit found through the cloud before any connection; its location can be set, coordinates are
 * read-only, and ConnectAsync yields the connected unit.
 */
namespace Elmedex.Atmo.Domain.Models.Things
{
    using System.Threading;
    using System.Threading.Tasks;
    using Elmedex.Atmo.Domain.Enums;
    using Elmedex.ConEx.Domain.Models.Things;

    public interface ICloudDiscoveredAtmoUnit : ICloudThing
    {
        Location Location { get; set; }

        bool IsLocationSet { get; }

        double Latitude { get; }

        double Longitude { get; }

        bool IsGeoSet { get; }

        /// <summary>
        /// Cancellation is required here; no default is given.
        /// </summary>
        Task<ICloudConnectedAtmoUnit> ConnectAsync(CancellationToken cancellationToken);
    }
}
