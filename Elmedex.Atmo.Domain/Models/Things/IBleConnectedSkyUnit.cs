namespace Elmedex.Atmo.Domain.Models.Things
{
    /// <summary>
    /// Represents a Sky unit connected over Bluetooth.
    /// </summary>
    public interface IBleConnectedSkyUnit : IConnectedSkyUnit, IBleConnectedAtmoUnit
    {
    }
}
