/*
 * Turns an outdoor air quality request and a list of wanted parameters into one relative URL. The
 * factory only stores both. Build reads the thing type, coordinates, forecast limits and unit
 * system from the request. It maps each parameter to a data set name and drops duplicates, so one
 * call asks for every data set.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Services.AirQuality;

namespace Elmedex.Atmo.Services.ApiGateway
{
    /// <summary>
    /// Builds the cloud API path that returns an <see cref="Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.AllOutdoorAirQualityDataResponse"/>
    /// holding one data set per requested parameter.
    /// </summary>
    public class OutdoorAirQualityUrlBuilder
    {
        private readonly IOutdoorAirQualityRequestBuilder _request;
        private readonly IList<OutdoorAirQualityParameters> _parameters;

        private OutdoorAirQualityUrlBuilder(IOutdoorAirQualityRequestBuilder request, IList<OutdoorAirQualityParameters> parameters)
        {
            _request = request;
            _parameters = parameters;
        }

        public static OutdoorAirQualityUrlBuilder FromOutdoorAirQualityRequestBuilder(IOutdoorAirQualityRequestBuilder request, IList<OutdoorAirQualityParameters> parameters)
        {
            return new OutdoorAirQualityUrlBuilder(request, parameters);
        }

        public string Build()
        {
            // Two parameters can share a name, as WeatherForecastsDaily and WeatherForecastToday
            // do, so Distinct lists that name once.
            var datasets = _parameters.Select(GetDatasetName).Distinct();

            // Numbers use invariant culture, so a decimal comma never enters the query. Pollen and
            // AirQualityHourly give datasets=pollen_daily,air_quality_hourly, and an empty list
            // leaves datasets empty.
            return _request.GetThingType() + "/feelslike"
                + "?lat=" + _request.GetLatitude().ToString(CultureInfo.InvariantCulture)
                + "&lon=" + _request.GetLongitude().ToString(CultureInfo.InvariantCulture)
                + "&datasets=" + string.Join(",", datasets)
                + "&weatherForecastLimit=" + _request.GetWeatherForecastLimit().ToString(CultureInfo.InvariantCulture)
                + "&airQualityForecastLimit=" + _request.GetAirQualityForecastLimit().ToString(CultureInfo.InvariantCulture)
                + "&units=" + (_request.GetImperialMeasurement() ? "imperial" : "metric");
        }

        /// <summary>
        /// The data set names are the keys of the response.
        /// </summary>
        private static string GetDatasetName(OutdoorAirQualityParameters parameter)
        {
            switch (parameter)
            {
                case OutdoorAirQualityParameters.Pollen:
                    return "pollen_daily";
                case OutdoorAirQualityParameters.WeatherCurrent:
                    return "weather_current";
                case OutdoorAirQualityParameters.WeatherForecastsDaily:
                case OutdoorAirQualityParameters.WeatherForecastToday:
                    return "weather_forecasts_daily";
                case OutdoorAirQualityParameters.AirQualityHourly:
                    return "air_quality_hourly";
                // Any parameter not listed above falls back to air_quality.
                default:
                    return "air_quality";
            }
        }
    }
}
