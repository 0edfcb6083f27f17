/*
 * Holds one indoor air-quality reading: a timestamp, an air-quality value, the operating mode and
 * the fan speed, with each change reported through the SetProperty of Attachable. A point is built
 * either straight from a whole dust level or from an IndoorAirQualitySample. In the second case
 * the country codes decide which sample calculation supplies the value. Changing AirQuality also
 * raises a change for DustLevel, which is derived from it.
 */
using System;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models;

namespace Elmedex.Atmo.Domain.Models.AirQuality
{
    public class IndoorAirQualityDataPoint : Attachable
    {
        private DateTime _dateTime;
        public DateTime DateTime { get { return _dateTime; }
                                   set { SetProperty(ref _dateTime, value); } }

        private double _airQuality;
        public double AirQuality { get { return _airQuality; }
                                    // SetProperty's bool result gates the extra notice, so
                                    // DustLevel is announced only when AirQuality actually
                                    // changed.
                                    set { if(SetProperty(ref _airQuality, value))
                                        OnPropertyChanged(nameof(DustLevel));
                                    } }

        /// <summary>
        /// Rounds up to a whole level, e.g. 2.3 gives 3 and 3.0 stays 3.
        /// </summary>
        public int DustLevel => (int) Math.Ceiling(AirQuality);

        private OperatingMode _operatingMode;
        public OperatingMode OperatingMode { get { return _operatingMode; }
                                             set { SetProperty(ref _operatingMode, value); } }

        private int _fanSpeed;
        public int FanSpeed { get { return _fanSpeed; }
                              set { SetProperty(ref _fanSpeed, value); } }

        private const string IndiaCountryCode = "in";

        public IndoorAirQualityDataPoint(int dustLevel, OperatingMode operatingMode, int fanSpeed)
        {
            DateTime = DateTime.UtcNow;
            AirQuality = dustLevel;
            OperatingMode = operatingMode;
            FanSpeed = fanSpeed;
        }  
        
        public IndoorAirQualityDataPoint(IndoorAirQualitySample sample, TimeSpan interval, string deviceCountry, string selectedCountry)
        {
            DateTime = sample.DateTime.RoundDown(interval);
            FanSpeed = sample.FanSpeedIndicatorMax;
            OperatingMode = sample.OperatingMode;

            // Both country strings must be non-null, or ToLower throws. If either one is "in", the
            // time-weighted average level is used; otherwise the blended dust level is used.
            if (selectedCountry.ToLower() == IndiaCountryCode || deviceCountry.ToLower() == IndiaCountryCode)
            { AirQuality = sample.CalculateAverageIndicatorLevel(); }
            else
            { AirQuality = sample.CalculateDustLevel(); }
        }

        public override string ToString()
        {
            // "t" is the short time pattern, so this prints something like "14:05 => 2.3" in local
            // time.
            return $"{DateTime.ToLocalTime():t} => {AirQuality}";
        }
    }
}
