namespace Elmedex.Atmo.Domain.Models.Things
{
    /// <summary>
    /// Represents a Mini unit connected over Bluetooth.
    /// </summary>
    public interface IBleConnectedMiniUnit : IConnectedMiniUnit, IBleConnectedAtmoUnit
    {
    }
}
