using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;

namespace Elmedex.Atmo.Services.AirQuality
{
    /// <summary>
    /// Used to retrieve outdoor air quality data.
    /// </summary>
    public interface IOutdoorAirQualityService
    {
        /// <summary>
        /// Builds an instance of <see cref="IOutdoorAirQualityRequestBuilder"/> which can be
        /// used to request <see cref="AirQualityData"/>.
        /// </summary>
        /// <param name="latitude">Latitude</param>
        /// <param name="longitude">Longitude</param>
        /// <returns></returns>
        IOutdoorAirQualityRequestBuilder BuildOutdoorAirQualityRequest(double latitude, double longitude);

        /// <summary>
        /// Downloads an outdoor air quality tile.
        /// </summary>
        /// <param name="x">X Coordinate</param>
        /// <param name="y">Y Coordinate</param>
        /// <param name="zoom">Zoom level</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns></returns>
        Task<byte[]> DownloadTileAsync(int x, int y, int zoom, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// Builds a request used to retrieve <see cref="AirQualityData"/>
    /// </summary>
    public interface IOutdoorAirQualityRequestBuilder
    {
        /// <summary>
        /// This air quality parameter will be requested.
        /// </summary>
        /// <param name="data">Air quality parameter to request.</param>
        /// <returns></returns>
        IOutdoorAirQualityRequestBuilder WithDataRequest(OutdoorAirQualityParameters data);

        /// <summary>
        /// This will determine what api url to build the request (e.g.  sky/feelslike).
        /// </summary>
        /// <param name="thingType">Thing type</param>
        /// <returns></returns>
        IOutdoorAirQualityRequestBuilder WithThingType(string thingType);

        /// <summary>
        /// Requests the desired weather forecast limit. Each limit request is independent
        /// resulting in a married list of one or both limit lengths.
        /// </summary>
        /// <param name="limit">Forecast limit in hours.</param>
        /// <returns></returns>
        IOutdoorAirQualityRequestBuilder WithWeatherForecastLimit(int limit);

        /// <summary>
        /// Requests the desired forecast limit. Each limit request is independent resulting
        /// in a married list of one or both limit lengths.
        /// </summary>
        /// <param name="limit">Forecast limit in hours.</param>
        /// <returns></returns>
        IOutdoorAirQualityRequestBuilder WithAirQualityForecastLimit(int limit);

        /// <summary>
        /// Converts the measurements to use imperial instead of metric values
        /// </summary>
        /// <param name="isImperial"></param>
        /// <returns></returns>
        IOutdoorAirQualityRequestBuilder WithImperialMeasurement(bool isImperial);

        double GetLatitude();
        
        double GetLongitude();

        IList<OutdoorAirQualityParameters> GetOutdoorAirQualityParameters();

        int GetWeatherForecastLimit();

        int GetAirQualityForecastLimit();

        bool GetImperialMeasurement();

        string GetThingType();

        /// <summary>
        /// Sends the HTTP request to the air quality API.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns></returns>
        Task<AirQualityData> SendRequest(CancellationToken cancellationToken);
    }
}
