using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Services.ApiGateway;

namespace Elmedex.Atmo.Services.AirQuality
{
    /// <summary>
    /// Used to retrieve outdoor air quality data.
    /// </summary>
    public class OutdoorAirQualityService : IOutdoorAirQualityService
    {
        private readonly IApiGatewayService _gatewayService;
        private readonly List<AirQualityTile> _tileCache = new List<AirQualityTile>();
        private readonly List<AirQualityData> _dataCache = new List<AirQualityData>();

        private int _tileCacheBytes;
        private int _dataCacheBytes;

        private DateTime _tileCacheResetTime = DateTime.Now;
        private DateTime _dataCacheResetTime = DateTime.Now;

        public OutdoorAirQualityService(IApiGatewayService gatewayService)
        {
            _gatewayService = gatewayService;
        }

        /// <summary>
        /// Builds an instance of <see cref="IOutdoorAirQualityRequestBuilder"/> which can be
        /// used to request <see cref="AirQualityData"/>.
        /// </summary>
        /// <param name="latitude">Latitude</param>
        /// <param name="longitude">Longitude</param>
        /// <returns></returns>
        public IOutdoorAirQualityRequestBuilder BuildOutdoorAirQualityRequest(double latitude, double longitude)
        {
            return new RequestBuilder(latitude, longitude, this);
        }

        /// <summary>
        /// Downloads an outdoor air quality tile.
        /// </summary>
        /// <param name="x">X Coordinate</param>
        /// <param name="y">Y Coordinate</param>
        /// <param name="zoom">Zoom level</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns></returns>
        public async Task<byte[]> DownloadTileAsync(int x, int y, int zoom, CancellationToken cancellationToken = default(CancellationToken))
        {
            byte[] image = null;

            lock (_tileCache)
            {
                if ((DateTime.Now - _tileCacheResetTime).TotalHours >= 1.0)
                {
                    ClearTileCache();
                }
                else if (_tileCacheBytes > 10000000) // 10MB
                {
                    ClearTileCache();
                }
                else
                {
                    image = _tileCache.FirstOrDefault(tile => tile.XCoordinate == x && tile.YCoordinate == y && tile.Zoom == zoom)?.Data;
                }
            }

            if (image == null)
            {
                // Download the image from the cloud
                var apiLocation = GetHeatmapTile.BuildUrl(x, y, zoom);
                image = await _gatewayService.DownloadAsync(apiLocation, cancellationToken, "image/png");

                if (image != null && image.Length > 0)
                {
                    var tile = new AirQualityTile
                    {
                        Data = image,
                        XCoordinate = x,
                        YCoordinate = y,
                        Zoom = zoom
                    };
                    lock (_tileCache)
                    {
                        _tileCache.Add(tile);
                        _tileCacheBytes += image.Length;
                    }
                }

            }

            return image;
        }

        /// <summary>
        /// Gets <see cref="AirQualityData"/> for the given <see cref="latitude"/> and <see cref="longitude"/> from the cache.
        /// </summary>
        /// <param name="latitude">Latitude</param>
        /// <param name="longitude">Longitude</param>
        /// <returns></returns>
        private AirQualityData GetCachedAirQualityData(double latitude, double longitude)
        {
            AirQualityData data = null;
            lock (_dataCache)
            {
                if ((DateTime.Now - _dataCacheResetTime).TotalHours >= 1.0)
                {
                    ClearDataCache();
                }
                else if (_dataCacheBytes > 10000000) // 10MB
                {
                    ClearDataCache();
                }
                else
                {
                    data = _dataCache.FirstOrDefault(d => Math.Abs(d.Latitude - latitude) < 0.000001 && Math.Abs(d.Longitude - longitude) < 0.000001);
                }
            }
            return data;
        }

        /// <summary>
        /// Saves or updates the <see cref="AirQualityData"/> in the cache.
        /// </summary>
        /// <param name="data"><see cref="AirQualityData"/> that needs to be cached.</param>
        private void SaveOrUpdateAirQualityCache(AirQualityData data)
        {
            lock (_dataCache)
            {
                var existingData = _dataCache.FirstOrDefault(d => Math.Abs(d.Latitude - data.Latitude) < 0.000001 && Math.Abs(d.Longitude - data.Longitude) < 0.000001);

                if (existingData == null)
                {
                    _dataCache.Add(data);
                    _dataCacheBytes += data.GetRelativeSize();
                }
                else
                {
                    _dataCache.Remove(existingData);
                    _dataCacheBytes -= existingData.GetRelativeSize();
                    var newData = existingData + data;
                    _dataCache.Add(newData);
                    _dataCacheBytes += newData.GetRelativeSize();
                }
            }
        }

        private void ClearTileCache()
        {
            _tileCache.Clear();
            _tileCacheResetTime = DateTime.Now;
            _tileCacheBytes = 0;
        }

        private void ClearDataCache()
        {
            _dataCache.Clear();
            _dataCacheResetTime = DateTime.Now;
            _dataCacheBytes = 0;
        }

        /// <summary>
        /// Builds a request used to retrieve <see cref="AirQualityData"/>
        /// </summary>
        private class RequestBuilder : IOutdoorAirQualityRequestBuilder
        {
            private readonly IList<OutdoorAirQualityParameters> OAQParameters = new List<OutdoorAirQualityParameters>();
            private readonly double Latitude;
            private readonly double Longitude;

            private string ThingType = "sky";
            private int WeatherForecastLimit = 7;
            private int AirQualityForecastLimit = 95;
            private bool IsImperial;
            private readonly OutdoorAirQualityService _parentService;

            /// <summary>
            /// Initializes a new instance of <see cref="RequestBuilder"/>
            /// </summary>
            /// <param name="latitude">Latitude</param>
            /// <param name="longitude">Longitude</param>
            /// <param name="parentService">Parent service which created this builder.</param>
            public RequestBuilder(double latitude, double longitude, OutdoorAirQualityService parentService)
            {
                Latitude = latitude;
                Longitude = longitude;
                _parentService = parentService;
            }

            /// <summary>
            /// Requests the desired forecast limit. Each limit request is independent resulting
            /// in a married list of one or both limit lengths.
            /// </summary>
            /// <param name="limit">Forecast limit in hours.</param>
            /// <returns></returns>
            public IOutdoorAirQualityRequestBuilder WithAirQualityForecastLimit(int limit)
            {
                AirQualityForecastLimit = limit;
                return this;
            }

            /// <summary>
            /// This air quality parameter will be requested.
            /// </summary>
            /// <param name="data">Air quality parameter to request.</param>
            /// <returns></returns>
            public IOutdoorAirQualityRequestBuilder WithDataRequest(OutdoorAirQualityParameters data)
            {
                if (!OAQParameters.Contains(data))
                {
                    OAQParameters.Add(data);
                }
                return this;
            }

            /// <summary>
            /// Converts the measurements to use imperial instead of metric values
            /// </summary>
            /// <param name="isImperial"></param>
            /// <returns></returns>
            public IOutdoorAirQualityRequestBuilder WithImperialMeasurement(bool isImperial)
            {
                IsImperial = isImperial;
                return this;
            }

            /// <summary>
            /// This will determine what api url to build the request (e.g.  sky/feelslike).
            /// </summary>
            /// <param name="thingType">Thing type</param>
            /// <returns></returns>
            public IOutdoorAirQualityRequestBuilder WithThingType(string thingType)
            {
                ThingType = thingType;
                return this;
            }

            /// <summary>
            /// Requests the desired weather forecast limit. Each limit request is independent
            /// resulting in a married list of one or both limit lengths.
            /// </summary>
            /// <param name="limit">Forecast limit in hours.</param>
            /// <returns></returns>
            public IOutdoorAirQualityRequestBuilder WithWeatherForecastLimit(int limit)
            {
                WeatherForecastLimit = limit;
                return this;
            }

            /// <summary>
            /// Sends the HTTP request to the air quality API.
            /// </summary>
            /// <param name="cancellationToken">Cancellation token</param>
            /// <returns></returns>
            public async Task<AirQualityData> SendRequest(CancellationToken cancellationToken)
            {
                var allData = _parentService.GetCachedAirQualityData(Latitude, Longitude);

                var updateParams = new List<OutdoorAirQualityParameters>();

                foreach (var param in OAQParameters)
                {
                    if (UpdateNeededForParameter(param, allData))
                    {
                        updateParams.Add(param);
                    }
                }

                if (updateParams.Any())
                {
                    // Construct the cloud API URL
                    var urlBuilder = OutdoorAirQualityUrlBuilder.FromOutdoorAirQualityRequestBuilder(this, updateParams);
                    var url = urlBuilder.Build();

                    // Perform the request and translate the response
                    var response = await _parentService._gatewayService.GetAsync<AllOutdoorAirQualityDataResponse>(url, cancellationToken, false);

                    var data = new AirQualityData
                    {
                        Latitude = this.Latitude,
                        Longitude = this.Longitude
                    };

                    foreach (var param in updateParams)
                    {
                        AddDataFromResponse(param, response, data);
                    }

                    _parentService.SaveOrUpdateAirQualityCache(data);

                    return allData != null ? allData + data : data;
                }

                return allData;
            }

            /// <summary>
            /// Checks if we need an update for a certain request parameter.
            /// </summary>
            /// <param name="param">The <see cref="OutdoorAirQualityParameters"/></param>
            /// <param name="data">Data that might be available.</param>
            /// <returns></returns>
            private bool UpdateNeededForParameter(OutdoorAirQualityParameters param, AirQualityData data)
            {
                if (data == null) { return true; }
                switch (param)
                {
                    case OutdoorAirQualityParameters.AirQuality:
                        return data.AirQuality == null;
                    case OutdoorAirQualityParameters.AirQualityHourly:
                        return data.AirQualityForecast == null;
                    case OutdoorAirQualityParameters.Pollen:
                        return data.Pollen == null;
                    case OutdoorAirQualityParameters.WeatherCurrent:
                        return data.Weather == null;
                    case OutdoorAirQualityParameters.WeatherForecastsDaily:
                    case OutdoorAirQualityParameters.WeatherForecastToday:
                        return data.WeatherForecast == null;
                    default:
                        return true;
                }
            }

            /// <summary>
            /// Adds data from the <see cref="AllOutdoorAirQualityDataResponse"/> to
            /// the <see cref="AirQualityData"/>.
            /// </summary>
            /// <param name="param">The <see cref="OutdoorAirQualityParameters"/></param>
            /// <param name="response">The <see cref="AllOutdoorAirQualityDataResponse"/> to source the data from.</param>
            /// <param name="data">The <see cref="AirQualityData"/> to add the data to.</param>
            private void AddDataFromResponse(OutdoorAirQualityParameters param, AllOutdoorAirQualityDataResponse response, AirQualityData data)
            {
                switch (param)
                {
                    case OutdoorAirQualityParameters.AirQuality:
                        data.AirQuality = response?.AirQualityResponse?.AirQualityConditions ?? data.AirQuality;
                        break;
                    case OutdoorAirQualityParameters.AirQualityHourly:
                        data.AirQualityForecast = response?.AirQualityForecast?.Response?.Data ?? data.AirQualityForecast;
                        break;
                    case OutdoorAirQualityParameters.Pollen:
                        data.Pollen = response?.PollenResponse?.Data?.PollenConditions?.FirstOrDefault() ?? data.Pollen;
                        break;
                    case OutdoorAirQualityParameters.WeatherCurrent:
                        data.Weather = response?.WeatherCurrent?.WeatherConditions ?? data.Weather;
                        break;
                    case OutdoorAirQualityParameters.WeatherForecastsDaily:
                    case OutdoorAirQualityParameters.WeatherForecastToday:
                        data.WeatherForecast = response?.WeatherForecast?.Response?.Forecasts ?? data.WeatherForecast;
                        break;
                }
            }

            public double GetLatitude()
            {
                return Latitude;
            }

            public double GetLongitude()
            {
                return Longitude;
            }

            public IList<OutdoorAirQualityParameters> GetOutdoorAirQualityParameters()
            {
                return OAQParameters;
            }

            public int GetWeatherForecastLimit()
            {
                return WeatherForecastLimit;
            }

            public int GetAirQualityForecastLimit()
            {
                return AirQualityForecastLimit;
            }

            public bool GetImperialMeasurement()
            {
                return IsImperial;
            }

            public string GetThingType()
            {
                return ThingType;
            }
        }
    }
}
