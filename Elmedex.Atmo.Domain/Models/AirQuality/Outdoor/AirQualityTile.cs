/*
 * Carries one map tile's raw bytes together with its x/y grid position and zoom level.
 */
namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor
{
    public class AirQualityTile
    {
        public byte[] Data { get; set; }
        public int XCoordinate { get; set; }
        public int YCoordinate { get; set; }
        public int Zoom { get; set; }
    }
}
