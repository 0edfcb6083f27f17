/*
 * Builds a heatmap tile path in zoom/x/y order with invariant digits, so x 3, y 5 and zoom 4 give
 * "airquality/heatmap/4/3/5.png".
 */
using System.Globalization;

namespace Elmedex.Atmo.Services.ApiGateway
{
    public static class GetHeatmapTile
    {
        public static string BuildUrl(int x, int y, int zoom)
        {
            return "airquality/heatmap/" + zoom.ToString(CultureInfo.InvariantCulture) + "/" + x.ToString(CultureInfo.InvariantCulture) + "/" + y.ToString(CultureInfo.InvariantCulture) + ".png";
        }
    }
}
