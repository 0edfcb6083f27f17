/*
 * The access token of the maps and web geocoding service.
 */
using Elmedex.ConEx.Services.Auth.Configuration;

namespace Elmedex.Atmo.Services.Auth
{
    public class AtmoMapboxConfig : MapboxConfig
    {
        public override string ApiKey => "<MAPBOX_ACCESS_TOKEN>";
    }
}
