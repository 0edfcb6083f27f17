/*
 * Maps the outdoor air-quality reply down to per-pollutant readings. Conditions keep pollutants
 * keyed by name. The typed accessors look each one up by its enum name and return a copy with its
 * units simplified. A Pollutant derives its type from its display name, builds five concentration
 * ranges from breakpoints, and takes its level from the range that holds its value. ValueWithUnit
 * carries a value and a unit, and reports changes to either.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Util;
using Range = Elmedex.ConEx.Domain.Util.Range;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor
{
    public class AirQualityAPIResponse
    {
        [JsonProperty("air_quality")]
        public AirQualityResponse AirQualityResponse { get; set; }
    }

    public class AirQualityResponse
    {
        [JsonProperty("response")]
        public OutdoorAirQualityConditions AirQualityConditions { get; set; }
    }

    /// <summary>
    /// With OptIn only members marked JsonProperty are serialized, so the computed pollutant
    /// accessors are neither read nor written.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class OutdoorAirQualityConditions
    {
        [JsonProperty("datetime")]
        public DateTime DateTime { get; set; }

        [JsonProperty("indexes")]
        public AqiIndex Index { get; set; }

        [JsonProperty("pollutants")]
        public IDictionary<string, Pollutant> Pollutants { get; set; }

        /// <summary>
        /// Needs Index and Baqi to be set, or the lookup throws.
        /// </summary>
        public Pollutant DominantPollutant { get { return GetPollutant(Index.Baqi.DominantPollutantType); } }
        public Pollutant PM25 { get { return GetPollutant(PollutantType.pm25); } }
        public Pollutant PM10 { get { return GetPollutant(PollutantType.pm10); } }
        public Pollutant O3 { get { return GetPollutant(PollutantType.o3); } }
        public Pollutant SO2 { get { return GetPollutant(PollutantType.so2); } }
        public Pollutant NO2 { get { return GetPollutant(PollutantType.no2); } }
        public Pollutant CO { get { return GetPollutant(PollutantType.co); } }

        private Pollutant GetPollutant(PollutantType type)
        {
            // The dictionary key is the enum member name, e.g. pm25 looks up "pm25". A missing key
            // gives null, and Pollutants must be non-null.
            return Pollutants.TryGetValue(Enum.GetName(typeof(PollutantType), type), out Pollutant pollutant) ? pollutant.Simplify() : null;
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class Pollutant
    {
        private const string PARTS_PER_MILLION = "ppm";
        private const string PARTS_PER_BILLION = "ppb";

        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        [JsonProperty("full_name")]
        public string FullName { get; set; }

        [JsonProperty("concentration")]
        public ValueWithUnit Concentration { get; set; }

        public PollutantType Type { get { return GetPollutantType(); } }
        public PollutantLevel Level { get { return GetPollutantLevel(Type); } }
        /// <summary>
        /// Reads through Concentration, which must be set.
        /// </summary>
        public string Units { get {return Concentration.Unit; } }

        /// <summary>
        /// Rebuilds the list on every access.
        /// </summary>
        public IList<Range> Ranges { get {return SetUpRanges(Type); } }

        public Pollutant Simplify()
        {
            // Small ppm values are restated in ppb, e.g. 0.4 ppm becomes 400 ppb. This returns a
            // new object and leaves this one unchanged.
            if (Concentration.Value < 1 && Concentration.Unit.Equals(PARTS_PER_MILLION))
            {
                return new Pollutant
                {
                    DisplayName = DisplayName,
                    FullName = FullName,
                    Concentration = new ValueWithUnit
                    {
                        Value = Concentration.Value * 1000,
                        Unit = PARTS_PER_BILLION
                    }
                };
            }

            // Large ppb values are restated in ppm, e.g. 2500 ppb becomes 2.5 ppm.
            if (Concentration.Value >= 1000 && Concentration.Unit.Equals(PARTS_PER_BILLION))
            {
                return new Pollutant
                {
                    DisplayName = DisplayName,
                    FullName = FullName,
                    Concentration = new ValueWithUnit
                    {
                        Value = Concentration.Value / 1000,
                        Unit = PARTS_PER_MILLION
                    }
                };
            }

            // Values already in a readable range, and other units, come back as this same
            // instance.
            return this;
        }

        private PollutantType GetPollutantType()
        {
            // The display name is lowercased to match enum member names, e.g. "PM10" gives pm10.
            // Names that don't parse, such as "PM2.5", default to pm25.
            if (!Enum.TryParse(DisplayName.ToLowerInvariant(), out PollutantType type)) {
                return PollutantType.pm25;
            }
            return type;
        }

        private IList<Range> SetUpRanges(PollutantType pollutantType)
        {
            switch (pollutantType)
            {
                case PollutantType.o3:
                    // Six breakpoints give five consecutive ranges, one per level index 0–4.
                    return SetRangeBreakpoints(new double[] { 0, 26, 51, 76, 122, 306 });
                case PollutantType.pm25:
                    return SetRangeBreakpoints(new double[] { 0, 13, 25, 45, 110, 500 });
                case PollutantType.pm10:
                    return SetRangeBreakpoints(new double[] { 0, 23, 45, 90, 200, 600 });
                case PollutantType.co:
                    // CO breakpoints depend on the unit: the ppb table is the ppm table times
                    // 1000, which matches the scale Simplify can produce.
                    if(Concentration.Unit == PARTS_PER_BILLION)
                    { return SetRangeBreakpoints(new double[] { 0, 2184, 4367, 9608, 17468, 49785 }); }
                    return SetRangeBreakpoints(new[] { 0, 2.184, 4.367, 9.608, 17.468, 49.785 });
                case PollutantType.so2:
                    return SetRangeBreakpoints(new double[] { 0, 19, 38, 115, 191, 573 });
                case PollutantType.no2:
                    return SetRangeBreakpoints(new double[] { 0, 27, 53, 106, 319, 532 });
                // For any other type the list is empty, so GetPollutantLevel returns Poor.
                default:
                    return new List<Range>();
            }
        }

        private PollutantLevel GetPollutantLevel(PollutantType pollutantType)
        {
            IList<Range> pollutantRange = SetUpRanges(pollutantType);

            // The level is the index of the first range that holds the value, cast to
            // PollutantLevel. For example, pm25 at 30 lies in the range 25–45, which is index 2.
            // Values beyond the last breakpoint fall through to Poor.
            for (int i = 0; i < pollutantRange.Count; i++)
            {
                if (pollutantRange[i].Contains(Concentration.Value))
                {
                    return (PollutantLevel)i;
                }
            }

            return PollutantLevel.Poor;
        }

        private IList<Range> SetRangeBreakpoints(params double[] breakpoints)
        {
            var ranges = new List<Range>();
            // n breakpoints give n-1 ranges, each built from a pair of neighbours.
            for (int i = 0; i < breakpoints.Length-1; ++i)
            {
                ranges.Add(new Range(breakpoints[i], breakpoints[i+1]));
            }
            return ranges;
        }
    }

    /// <summary>
    /// A value paired with a unit of any type, with each change reported through SetProperty.
    /// </summary>
    public class ValueWithUnit<TUnit> : Attachable
    {
        private double _value;
        [JsonProperty("value")]
        public double Value { get { return _value; }
                                    set { SetProperty(ref _value, value); }
        }

        /// <summary>
        /// The attribute sits on the private field, so deserialization writes the unit straight
        /// into _unit without passing through the setter's change notice.
        /// </summary>
        [JsonProperty("units")]
        private TUnit _unit;
        public TUnit Unit { get { return _unit; }
                                    set { SetProperty(ref _unit, value); }
        }
    }

    /// <summary>
    /// The string-unit form used for pollutant concentrations.
    /// </summary>
    public class ValueWithUnit : ValueWithUnit<string> {}
}
