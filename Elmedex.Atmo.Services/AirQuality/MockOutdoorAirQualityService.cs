/*
 * Implements the outdoor air-quality service with fixed, in-memory data and no network traffic, so
 * callers get predictable readings for any coordinates. A caller gets a request builder from
 * BuildOutdoorAirQualityRequest, records which data sections it wants through the With methods,
 * then calls SendRequest, which fills only those sections of an AirQualityData. The public static
 * properties are the only state shared between builders, and they are read each time a section is
 * generated, not when the builder is created. Changing one of them therefore affects every later
 * request on every thread. Tile downloads produce no image data.
 */
namespace Elmedex.Atmo.Services.AirQuality
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Elmedex.Atmo.Domain.Constants;
    using Elmedex.Atmo.Domain.Enums;
    using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
    using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather;
    using Elmedex.ConEx.Domain.Extensions;

    public class MockOutdoorAirQualityService : IOutdoorAirQualityService
    {
        /// <summary>
        /// Shared by every builder and read on each generation call; it sets the current index's
        /// BreezometerAqi and AqiDisplay, and AqiDisplay on every hourly forecast entry.
        /// </summary>
        public static int BreezometerAqi { get; set; } = 70;

        /// <summary>
        /// Copied as DominantPollutant into the current conditions and into every hourly forecast
        /// entry.
        /// </summary>
        public static string DominantPollutantCononicalName { get; set; } = "pm2.5";

        /// <summary>
        /// Paired with TemperatureUnits to build the current temperature; the builder's imperial
        /// flag does not change either value, so 71 stays 71 F unless these statics are changed.
        /// </summary>
        public static double Temperature { get; set; } = 71;

        public static TemperatureUnits TemperatureUnits { get; set; } = TemperatureUnits.F;

        /// <summary>
        /// Becomes the IconCode of the current weather conditions, as IsDayTime below becomes their
        /// IsDayTime.
        /// </summary>
        public static WeatherIconCode WeatherIconCode { get; set; } = WeatherIconCode.RainThunderstormsLikely;

        public static bool IsDayTime { get; set; } = true;

        /// <summary>
        /// One switch for all pollen types: setting it to false marks the tree, grass and weed
        /// entries as having no data at once.
        /// </summary>
        public static bool IsPollenDataAvailable { get; set; } = true;

        /// <summary>
        /// Per-request builder; each instance keeps its own parameter list and limits, and only the
        /// outer class's statics are shared.
        /// </summary>
        private class RequestBuilder : IOutdoorAirQualityRequestBuilder
        {
            private readonly double Latitude;
            private readonly double Longitude;
            /// <summary>
            /// Stored and returned by GetImperialMeasurement, but none of the generated sections
            /// read it.
            /// </summary>
            private bool IsImperial = false;
            /// <summary>
            /// Holds the requested sections in the order they were first added, with no duplicates;
            /// SendRequest walks it in that order.
            /// </summary>
            private readonly IList<OutdoorAirQualityParameters> OAQParameters = new List<OutdoorAirQualityParameters>();
            /// <summary>
            /// Like IsImperial and WeatherForecastLimit, this is only exposed through its getter
            /// and does not shape the returned data.
            /// </summary>
            private string ThingType = "sky";
            private int WeatherForecastLimit = 7;
            /// <summary>
            /// Number of hourly entries SendRequest generates for AirQualityHourly; with the
            /// default 95 the list covers ii = 0 through 94.
            /// </summary>
            private int AirQualityForecastLimit = 95;

            /// <summary>
            /// Coordinates are fixed at construction; they are copied onto the result by
            /// SendRequest but never affect the generated values.
            /// </summary>
            public RequestBuilder(double latitude, double longitude)
            {
                Latitude = latitude;
                Longitude = longitude;
            }

            public IOutdoorAirQualityRequestBuilder WithAirQualityForecastLimit(int limit)
            {
                // Accepted as given: zero or a negative value makes the hourly loop run no times
                // and yields an empty forecast list.
                AirQualityForecastLimit = limit;
                return this;
            }

            public IOutdoorAirQualityRequestBuilder WithDataRequest(OutdoorAirQualityParameters data)
            {
                // Duplicate requests are dropped, so asking for Pollen twice still generates
                // pollen once.
                if (!OAQParameters.Contains(data))
                {
                    OAQParameters.Add(data);
                }

                return this;
            }

            public IOutdoorAirQualityRequestBuilder WithImperialMeasurement(bool isImperial)
            {
                IsImperial = isImperial;
                return this;
            }

            public IOutdoorAirQualityRequestBuilder WithThingType(string thingType)
            {
                ThingType = thingType;
                return this;
            }

            public IOutdoorAirQualityRequestBuilder WithWeatherForecastLimit(int limit)
            {
                WeatherForecastLimit = limit;
                return this;
            }

            /// <summary>
            /// Builds the result from the collected parameters without awaiting anything; the
            /// cancellation token is not consulted.
            /// </summary>
            public async Task<AirQualityData> SendRequest(CancellationToken cancellationToken)
            {
                // Latitude and Longitude are always set; every other section stays at its default
                // unless a matching parameter was requested.
                var data = new AirQualityData()
                {
                    Latitude = Latitude,
                    Longitude = Longitude,
                };

                // With an empty parameter list the loop is skipped and only the coordinates are
                // returned.
                foreach (var param in OAQParameters)
                {
                    AddDataFromResponse(param, data);
                }

                return data;
            }

            public double GetLatitude()
            {
                return Latitude;
            }

            public double GetLongitude()
            {
                return Longitude;
            }

            /// <summary>
            /// Returns the builder's own list rather than a copy, so items added through it skip
            /// the duplicate check in WithDataRequest.
            /// </summary>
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

            /// <summary>
            /// Maps one requested parameter to the section it fills; each case writes a different
            /// property except the two weather-forecast cases, which share one.
            /// </summary>
            private void AddDataFromResponse(OutdoorAirQualityParameters param, AirQualityData data)
            {
                // Parameter values without a case fall through and leave the result unchanged.
                switch (param)
                {
                    case (OutdoorAirQualityParameters.AirQuality):
                        data.AirQuality = MockOAQConditions();
                        break;
                    case (OutdoorAirQualityParameters.AirQualityHourly):
                        data.AirQualityForecast = MockAirQualityForecast(AirQualityForecastLimit);
                        break;
                    case (OutdoorAirQualityParameters.Pollen):
                        data.Pollen = MockPollenConditions();
                        break;
                    case (OutdoorAirQualityParameters.WeatherCurrent):
                        data.Weather = MockWeatherConditions();
                        break;
                    // Both daily and today forecasts produce the same one-day list; requesting
                    // both just assigns WeatherForecast twice.
                    case (OutdoorAirQualityParameters.WeatherForecastsDaily):
                    case (OutdoorAirQualityParameters.WeatherForecastToday):
                        data.WeatherForecast = MockWeatherForecast();
                        break;
                }
            }

            /// <summary>
            /// Builds current weather from the statics for temperature, day flag and icon, plus
            /// fixed precipitation (probability .5, 1 in) and wind (direction 123, 10 mi/h).
            /// </summary>
            private WeatherConditions MockWeatherConditions()
            {
                return new WeatherConditions
                {
                    Temperature = new Temperature
                    {
                        Value = MockOutdoorAirQualityService.Temperature,
                        Unit = MockOutdoorAirQualityService.TemperatureUnits,
                    },
                    IsDayTime = MockOutdoorAirQualityService.IsDayTime,
                    IconCode = MockOutdoorAirQualityService.WeatherIconCode,
                    Precipitation = new Precipitation
                    {
                        PrecipitationProbability = .5,
                        TotalPrecipitation = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                        {
                            Value = 1,
                            Unit = "in",
                        }
                    },
                    Wind = new Wind
                    {
                        Direction = 123,
                        Speed = new Speed
                        {
                            Value = 10,
                            Unit = "mi/h",
                        }
                    }
                };
            }

            /// <summary>
            /// Returns a newly built object on each call, so a caller that edits the result does
            /// not change what later calls return.
            /// </summary>
            private OutdoorAirQualityConditions MockOAQConditions()
            {
                // The index fields come from the statics; the color, category and display name are
                // constant strings whatever value BreezometerAqi holds.
                return new OutdoorAirQualityConditions
                {
                    Index = new AqiIndex
                    {
                        Baqi = new BreezomterAQI
                        {
                            DisplayName = "Breezometer AQI Index",
                            BreezometerAqi = MockOutdoorAirQualityService.BreezometerAqi,
                            AqiDisplay = MockOutdoorAirQualityService.BreezometerAqi,
                            Color = "90D32D",
                            Category = "Fair Air Quality",
                            DominantPollutant = MockOutdoorAirQualityService.DominantPollutantCononicalName,
                        }
                    },
                    Pollutants = new Dictionary<string, Pollutant>
                    {
                        {
                            PollutantType.co.ToString(),
                            new Pollutant
                            {
                                FullName = "Carbon monoxide",
                                DisplayName = "CO",
                                Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                {
                                    Unit = "ppb",
                                    Value = 400,
                                }
                            }
                        },
                        {
                            PollutantType.no2.ToString(),
                            new Pollutant
                            {
                                FullName = "Nitrogen dioxide",
                                DisplayName = "NO2",
                                Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                {
                                    Unit = "ppb",
                                    Value = 10,
                                }
                            }
                        },
                        {
                            PollutantType.o3.ToString(),
                            new Pollutant
                            {
                                FullName = "Ozone",
                                DisplayName = "O3",
                                Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                {
                                    Unit = "ppb",
                                    Value = 45,
                                }
                            }
                        },
                        {
                            PollutantType.pm10.ToString(),
                            new Pollutant
                            {
                                FullName = "Inhalable particulate matter (<10µm)",
                                DisplayName = "PM10",
                                Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                {
                                    Unit = "ug/m3",
                                    Value = 105,
                                }
                            }
                        },
                        {
                            PollutantType.pm25.ToString(),
                            new Pollutant
                            {
                                FullName = "Inhalable particulate matter (<2.5µm)",
                                DisplayName = "PM2.5",
                                Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                {
                                    Unit = "ug/m3",
                                    Value = 324,
                                }
                            }
                        },
                        {
                            PollutantType.so2.ToString(),
                            new Pollutant
                            {
                                FullName = "Sulfur dioxide",
                                DisplayName = "S02",
                                Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                {
                                    Unit = "ppb",
                                    Value = 50,
                                }
                            }
                        }
                    }
                };
            }

            /// <summary>
            /// Produces three pollen entries keyed by the PollenType enum names, each marked in
            /// season and sharing the IsPollenDataAvailable flag.
            /// </summary>
            private PollenConditions MockPollenConditions()
            {
                return new PollenConditions
                {
                    DateTime = DateTime.UtcNow,
                    Pollens = new Dictionary<string, Pollen>
                    {
                        {
                            Domain.Enums.PollenType.tree.ToString(),
                            new Pollen
                            {
                                DisplayName = "Low",
                                InSeason = true,
                                DataAvailable = MockOutdoorAirQualityService.IsPollenDataAvailable,
                                Index = new PollenIndex
                                {
                                    Value = 1,
                                    Category = Domain.Enums.PollenQuality.VeryLow,
                                    Color = "#009E3A",
                                },
                            }
                        },
                        {
                            Domain.Enums.PollenType.grass.ToString(),
                            new Pollen
                            {
                                DisplayName = "Very High",
                                InSeason = true,
                                DataAvailable = MockOutdoorAirQualityService.IsPollenDataAvailable,
                                Index = new PollenIndex
                                {
                                    Value = 5,
                                    Category = Domain.Enums.PollenQuality.High,
                                    Color = "#009E3A",
                                },
                            }
                        },
                        {
                            Domain.Enums.PollenType.weed.ToString(),
                            new Pollen
                            {
                                DisplayName = "High",
                                InSeason = true,
                                DataAvailable = MockOutdoorAirQualityService.IsPollenDataAvailable,
                                Index = new PollenIndex
                                {
                                    Value = 4,
                                    Category = Domain.Enums.PollenQuality.Moderate,
                                    Color = "#009E3A",
                                },
                            }
                        },
                    },
                };
            }

            /// <summary>
            /// Generates one entry per hour for the given count, with index values falling over
            /// time and the same pollutant table as the current conditions.
            /// </summary>
            private IList<OutdoorAirQualityConditions> MockAirQualityForecast(int hours)
            {
                // Every entry's time is offset from this single base, produced by RoundUp from the
                // current UTC time with a one-hour span, so the entries are spaced exactly one
                // hour apart.
                var now = DateTime.UtcNow.RoundUp(TimeSpan.FromHours(1));
                var forecasts = new List<OutdoorAirQualityConditions>() { };

                // The count is used as given; hours of zero or less produce an empty list rather
                // than an error.
                for (var ii = 0; ii < hours; ii++)
                {
                    // Entry ii is stamped base + ii hours; for example ii = 3 is three hours after
                    // the base time.
                    forecasts.Add(new OutdoorAirQualityConditions
                    {
                        DateTime = now.AddHours(ii),
                        Index = new AqiIndex
                        {
                            Baqi = new BreezomterAQI
                            {
                                BreezometerAqi = Math.Max(0, 100 - (2 * ii)),
                                DisplayName = "Breezometer AQI Index",
                                AqiDisplay = MockOutdoorAirQualityService.BreezometerAqi,
                                Color = "90D32D",
                                Category = "Fair Air Quality",
                                DominantPollutant = MockOutdoorAirQualityService.DominantPollutantCononicalName,
                            }
                        },
                        Pollutants = new Dictionary<string, Pollutant>
                        {
                            {
                                PollutantType.co.ToString(),
                                new Pollutant
                                {
                                    FullName = "Carbon monoxide",
                                    DisplayName = "CO",
                                    Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                    {
                                        Unit = "ppb",
                                        Value = 400,
                                    }
                                }
                            },
                            {
                                PollutantType.no2.ToString(),
                                new Pollutant
                                {
                                    FullName = "Nitrogen dioxide",
                                    DisplayName = "NO2",
                                    Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                    {
                                        Unit = "ppb",
                                        Value = 10,
                                    }
                                }
                            },
                            {
                                PollutantType.o3.ToString(),
                                new Pollutant
                                {
                                    FullName = "Ozone",
                                    DisplayName = "O3",
                                    Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                    {
                                        Unit = "ppb",
                                        Value = 45,
                                    }
                                }
                            },
                            {
                                PollutantType.pm10.ToString(),
                                new Pollutant
                                {
                                    FullName = "Inhalable particulate matter (<10µm)",
                                    DisplayName = "PM10",
                                    Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                    {
                                        Unit = "ug/m3",
                                        Value = 105,
                                    }
                                }
                            },
                            {
                                PollutantType.pm25.ToString(),
                                new Pollutant
                                {
                                    FullName = "Inhalable particulate matter (<2.5µm)",
                                    DisplayName = "PM2.5",
                                    Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                    {
                                        Unit = "ug/m3",
                                        Value = 324,
                                    }
                                }
                            },
                            {
                                PollutantType.so2.ToString(),
                                new Pollutant
                                {
                                    FullName = "Sulfur dioxide",
                                    DisplayName = "S02",
                                    Concentration = new Domain.Models.AirQuality.Outdoor.ValueWithUnit
                                    {
                                        Unit = "ppb",
                                        Value = 50,
                                    }
                                }
                            }
                        }
                    });
                }

                return forecasts;
            }

            /// <summary>
            /// Always returns exactly one day, whatever WeatherForecastLimit is set to.
            /// </summary>
            private IList<Day> MockWeatherForecast()
            {
                return new List<Day>
                {
                    new Day
                    {
                        // Dated one day after the UTC time of the call, with a fixed MaxUVIndex of
                        // 2.
                        Date = DateTime.UtcNow.AddDays(1),
                        MaxUVIndex = 2,
                    }
                };
            }

            /// <summary>
            /// Fills all five sections in one call without using the parameter list; the
            /// coordinates, imperial flag, thing type and token are accepted but left out of the
            /// result.
            /// </summary>
            public async Task<AirQualityData> RetrieveAllOutdoorAirQualityData(
                double latitude,
                double longitude,
                int forecastHours = 24,
                bool isImperial = false,
                string thingType = "sky",
                CancellationToken cancellationToken = default(CancellationToken))
            {
                return new AirQualityData
                {
                    AirQuality = MockOAQConditions(),
                    AirQualityForecast = MockAirQualityForecast(forecastHours),
                    Weather = MockWeatherConditions(),
                    WeatherForecast = MockWeatherForecast(),
                    Pollen = MockPollenConditions()
                };
            }
        }

        /// <summary>
        /// Each call creates a new builder, so sections requested on one request never carry over
        /// to another.
        /// </summary>
        public IOutdoorAirQualityRequestBuilder BuildOutdoorAirQualityRequest(double latitude, double longitude)
        {
            return new RequestBuilder(latitude, longitude);
        }

        /// <summary>
        /// Returns null for every tile regardless of coordinates and zoom, so callers must handle a
        /// null result rather than an empty array.
        /// </summary>
        public async Task<byte[]> DownloadTileAsync(int x, int y, int zoom, CancellationToken cancellationToken = default(CancellationToken))
        {
            return null;
        }
    }
}
