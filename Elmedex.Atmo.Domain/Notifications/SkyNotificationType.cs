/*
 * Sky notification kinds. StringEnumConverter writes each as a string, and EnumMember sets
 * snake_case wire names for the filter expiry members and the monthly summary.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Elmedex.Atmo.Domain.Notifications
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SkyNotificationType
    {
        /// <summary>
        /// Expired and expiry-warning values come in HEPA and carbon pairs; the prefilter has only
        /// an expired value.
        /// </summary>
        [EnumMember(Value = "filter_expired_hepa")]
        HepaFilterExpired,
        [EnumMember(Value = "filter_expired_carbon")]
        CarbonFilterExpired,
        [EnumMember(Value = "filter_expiry_hepa_30")]
        HepaFilterExpiryWarning,
        [EnumMember(Value = "filter_expiry_carbon_30")]
        CarbonFilterExpiryWarning,
        [EnumMember(Value = "filter_expired_prefilter")]
        PreFilterExpired,
        /// <summary>
        /// Same wire string as MiniNotificationType.MonthlySummary, so the string alone does not
        /// show which model sent it.
        /// </summary>
        [EnumMember(Value = "metrics_summary_available")]
        MonthlySummary,
        // The members below carry their own names on the wire.
        PurchaseFilter,
        UVFilter,
        FilterWarning,
        UVFilterWarning,
        GlobalFilterWarning,
        Connectivity,
        SkyDetected,
        SkyOnFilterLifeTimeExpired,
        OffFilterLifeTimeExpired,
        Setup,
        Warning,
    }
}
