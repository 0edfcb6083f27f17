/*
 * One row of usage metrics for a thing, mapped from snake_case JSON keys. Every numeric field is
 * nullable, so keys missing from a payload stay null instead of reading as zero. Most counters
 * come in two groups, prefixed Sky and Mini, that cover modes, motor levels, dust levels, and life
 * remaining or zero-day counts.
 */
using Newtonsoft.Json;
using System.Globalization;
namespace Elmedex.ConEx.Domain.Models.Things
{
	public class MetricItem
	{
		/// <summary>
		/// CfCleaned and KwhUsed map to keys ending in _total, and the property names drop that
		/// suffix. The values are stored as delivered.
		/// </summary>
		[JsonProperty ("cf_cleaned_total")]
		public double? CfCleaned { get; set; }

		[JsonProperty ("days_in_month")]
		public int? DaysInMonth { get; set; }

		[JsonProperty ("distinct_days_connected")]
		public int? DaysConnected { get; set; }

		[JsonProperty ("kwh_used_total")]
		public double? KwhUsed { get; set; }

		/// <summary>
		/// The time-related values are raw doubles, not DateTime. This class sets no unit for them,
		/// so callers must convert them themselves.
		/// </summary>
		[JsonProperty ("latest_insert_time")]
		public double? LatestInserTime { get; set; }

		[JsonProperty ("lifetime_seconds_utc")]
		public double? LifetimeSecondsUTC { get; set; }

		[JsonProperty ("max_local_ts")]
		public double? MaxLocalTS { get; set; }

		[JsonProperty ("min_local_ts")]
		public double? MinLocalTS { get; set; }

		/// <summary>
		/// The keys carry a min_ prefix, but nothing here computes a minimum. These values are
		/// taken from the payload as is.
		/// </summary>
		[JsonProperty ("min_sky_carbon_liferemaining")]
		public int? MinSkyCarbonLifeRemaining { get; set; }

		[JsonProperty ("min_sky_hepa_liferemaining")]
		public int? MinSkyHepaLifeRemaining { get; set; }

		[JsonProperty ("min_sky_prefilter_liferemaining")]
		public int? MinSkyPrefilterLifeRemaining { get; set; }

		[JsonProperty ("period")]
		public int? Period { get; set; }

		/// <summary>
		/// Period is formatted with the invariant culture, so 12 gives "12" on any device. A null
		/// Period yields an empty string rather than null, and JsonIgnore keeps this derived value
		/// out of serialized output.
		/// </summary>
		[JsonIgnore]
		public string PeriodString => Period?.ToString (CultureInfo.InvariantCulture) ?? string.Empty;

		[JsonProperty ("rec_cnt")]
		public int? RecCnt { get; set; }

		[JsonProperty ("sky_mode_auto_total")]
		public int? SkyModeAutoTotal { get; set; }

		[JsonProperty ("sky_mode_manual_total")]
		public int? SkyModeManualTotal { get; set; }

		[JsonProperty ("sky_mode_standby_total")]
		public int? SkyModeStandbyTotal { get; set; }

		[JsonProperty ("sky_mode_turbo_total")]
		public int? SkyModeTurboTotal { get; set; }

		[JsonProperty ("sky_mode_night_total")]
		public int? SkyModeNightTotal { get; set; }

		/// <summary>
		/// There is one property per motor level, and likewise per dust level. Adding a level means
		/// adding a property together with its JSON key.
		/// </summary>
		[JsonProperty ("sky_motor_level1_total")]
		public int? SkyMotorLevel1Total { get; set; }

		[JsonProperty ("sky_motor_level2_total")]
		public int? SkyMotorLevel2Total { get; set; }

		[JsonProperty ("sky_motor_level3_total")]
		public int? SkyMotorLevel3Total { get; set; }

		[JsonProperty ("sky_motor_level4_total")]
		public int? SkyMotorLevel4Total { get; set; }

		[JsonProperty ("sky_motor_level5_total")]
		public int? SkyMotorLevel5Total { get; set; }


		[JsonProperty ("sky_dust_level1_total")]
		public int? SkyDustLevel1Total { get; set; }

		[JsonProperty ("sky_dust_level2_total")]
		public int? SkyDustLevel2Total { get; set; }

		[JsonProperty ("sky_dust_level3_total")]
		public int? SkyDustLevel3Total { get; set; }

		[JsonProperty ("sky_dust_level4_total")]
		public int? SkyDustLevel4Total { get; set; }

		[JsonProperty ("sky_dust_level5_total")]
		public int? SkyDustLevel5Total { get; set; }
		/// <summary>
		/// Ties the row to a thing. CloudThing holds a list of these rows in its Metrics property.
		/// </summary>
		[JsonProperty ("thing_id")]
		public string ThingId { get; set; }
		/// <summary>
		/// Granularity is a free-form string, and no enum or check limits its values.
		/// </summary>
		[JsonProperty ("granularity")]
		public string Granularity { get; set; }
		[JsonProperty ("distinct_days_carbon_zero")]
		public int? DistinctDaysCarbonZero { get; set; }
		[JsonProperty ("distinct_days_hepa_zero")]
		public int? DistinctDaysHepaZero { get; set; }
		[JsonProperty ("distinct_days_prefilter_zero")]
		public int? DistinctDaysPrefilterZero { get; set; }
		[JsonProperty ("distinct_days_combo_zero")]
		public  int? DistinctDaysComboZero { get; set; }
		/// <summary>
		/// The Mini fields are listed in a different order from the Sky fields and cover fewer
		/// cases. For example, Mini has no turbo mode total and no motor level 4 or 5 totals.
		/// </summary>
		[JsonProperty ("mini_mode_night_total")]
		public  int? MiniModeNightTotal { get; set; }
		[JsonProperty ("mini_motor_level3_total")]
		public  int? MiniMotorLevel3Total { get; set; }
		[JsonProperty ("mini_dust_level3_total")]
		public  int? MiniDustLevel3Total { get; set; }
		[JsonProperty ("mini_dust_level1_total")]
		public  int? MiniDustLevel1Total { get; set; }
		[JsonProperty ("min_mini_combo_liferemaining")]
		public  int? MinMiniComboLifeRemaining { get; set; }
		[JsonProperty ("mini_mode_manual_total")]
		public  int? MiniModeManualTotal { get; set; }
		[JsonProperty ("mini_dust_level4_total")]
		public  int? MiniDustLevel4Total { get; set; }
		[JsonProperty ("mini_motor_level2_total")]
		public  int? MiniMotorLevel2Total { get; set; }
		[JsonProperty ("mini_mode_auto_total")]
		public  int? MiniModeAutoTotal { get; set; }
		[JsonProperty ("mini_dust_level2_total")]
		public  int? MiniDustLevel2Total { get; set; }
		[JsonProperty ("mini_mode_standby_total")]
		public  int? MiniModeStandbyTotal { get; set; }
		[JsonProperty ("mini_motor_level1_total")]
		public  int? MiniMotorLevel1Total { get; set; }
		[JsonProperty ("mini_dust_level5_total")]
		public  int? MiniDustLevel5Total { get; set; }
	}
}
