/*
 * Async callback that returns one tile's bytes for an x, y and zoom.
 */
using System.Threading.Tasks;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor
{
    public delegate Task<byte[]> OnDownloadTile(int x, int y, int zoom);
}
