/*
 * Maps a country code to an analytics region and sub-region. Region and SubRegion hold the
 * lowercase string constants, and RegionInfo carries the chosen pair. GetRegionInfo starts from
 * corporate/global and overwrites both values when the lowercased code matches one of its 18
 * listed codes. Null, empty or unlisted codes return the default pair.
 */
using System;

namespace Elmedex.ConEx.Services.Analytics
{
    public class Region
    {
        public const string AMER = "amer";
        public const string EIA = "eia";
        public const string APAC = "apac";
        /// <summary>
        /// Holds the same string "grc" as SubRegion.GRC; the cn and hk cases set both properties to
        /// that value.
        /// </summary>
        public const string GRC = "grc";
        public const string CORPORATE = "corporate";
    }

    public class SubRegion
    {
        public const string TAI = "tai";
        public const string GRC = "grc";
        public const string INDIA = "india";
        public const string RUSSIA = "russia";
        public const string EUROPE = "europe";
        public const string SEA = "sea";
        public const string KOREA = "korea";
        public const string JAPAN = "japan";
        /// <summary>
        /// Contains a space, unlike the other constants, so it cannot be matched against a single
        /// word.
        /// </summary>
        public const string NORTH_AMERICA = "north america";
        public const string LATAM = "latam";
        public const string BRAZIL = "brazil";
        public const string GLOBAL = "global";
    }

    /// <summary>
    /// Mutable result; each call to GetRegionInfo returns a new instance.
    /// </summary>
    public class RegionInfo
    {
        public string SelectedRegion { get; set; }
        public string SelectedSubRegion { get; set; }
    }

    public class RegionService : IRegionService
    {
        public RegionInfo GetRegionInfo(string country, string language = null)
        {
            // The default pair, returned unchanged for codes such as "fr" or "".
            var regionInfo = new RegionInfo
            {
                SelectedRegion = Region.CORPORATE,
                SelectedSubRegion = SubRegion.GLOBAL
            };

            // Guards ToLower against a null code; null and empty both keep corporate/global.
            if (!string.IsNullOrEmpty(country))
            {
                // Lowercasing lets "US" and "us" reach the same case.
                switch (country.ToLower())
                {

                    // cn and hk give identical results: grc/grc.
                    case "cn":
                        regionInfo.SelectedRegion = Region.GRC;
                        regionInfo.SelectedSubRegion = SubRegion.GRC;
                        break;

                    case "hk":
                        regionInfo.SelectedRegion = Region.GRC;
                        regionInfo.SelectedSubRegion = SubRegion.GRC;
                        break;

                    // Taiwan shares region grc with cn and hk but gets sub-region tai, so "TW"
                    // yields grc/tai.
                    case "tw":
                        regionInfo.SelectedRegion = Region.GRC;
                        regionInfo.SelectedSubRegion = SubRegion.TAI;
                        break;
                    // India is grouped under eia with its own sub-region, not under apac.
                    case "in":
                        regionInfo.SelectedRegion = Region.EIA;
                        regionInfo.SelectedSubRegion = SubRegion.INDIA;
                        break;

                    // id, th, sg and my all give apac/sea.
                    case "id":
                        regionInfo.SelectedRegion = Region.APAC;
                        regionInfo.SelectedSubRegion = SubRegion.SEA;
                        break;

                    case "th":
                        regionInfo.SelectedRegion = Region.APAC;
                        regionInfo.SelectedSubRegion = SubRegion.SEA;
                        break;

                    case "sg":
                        regionInfo.SelectedRegion = Region.APAC;
                        regionInfo.SelectedSubRegion = SubRegion.SEA;
                        break;

                    case "my":
                        regionInfo.SelectedRegion = Region.APAC;
                        regionInfo.SelectedSubRegion = SubRegion.SEA;
                        break;

                    // jp and kr stay in apac but each gets its own sub-region.
                    case "jp":
                        regionInfo.SelectedRegion = Region.APAC;
                        regionInfo.SelectedSubRegion = SubRegion.JAPAN;
                        break;

                    case "kr":
                        regionInfo.SelectedRegion = Region.APAC;
                        regionInfo.SelectedSubRegion = SubRegion.KOREA;
                        break;

                    // pl, pt, es, at, de and it all give eia/europe.
                    case "pl":
                        regionInfo.SelectedRegion = Region.EIA;
                        regionInfo.SelectedSubRegion = SubRegion.EUROPE;
                        break;
                    case "pt":
                        regionInfo.SelectedRegion = Region.EIA;
                        regionInfo.SelectedSubRegion = SubRegion.EUROPE;
                        break;

                    case "es":
                        regionInfo.SelectedRegion = Region.EIA;
                        regionInfo.SelectedSubRegion = SubRegion.EUROPE;
                        break;

                    // ca and us both give amer/north america.
                    case "ca":
                        regionInfo.SelectedRegion = Region.AMER;
                        regionInfo.SelectedSubRegion = SubRegion.NORTH_AMERICA;
                        break;

                    case "at":
                        regionInfo.SelectedRegion = Region.EIA;
                        regionInfo.SelectedSubRegion = SubRegion.EUROPE;
                        break;

                    case "de":
                        regionInfo.SelectedRegion = Region.EIA;
                        regionInfo.SelectedSubRegion = SubRegion.EUROPE;
                        break;

                    case "it":
                        regionInfo.SelectedRegion = Region.EIA;
                        regionInfo.SelectedSubRegion = SubRegion.EUROPE;
                        break;

                    case "us":
                        regionInfo.SelectedRegion = Region.AMER;
                        regionInfo.SelectedSubRegion = SubRegion.NORTH_AMERICA;
                        break;
                }
            }
            // Every path returns a non-null RegionInfo.
            return regionInfo;
        }

    }
}
