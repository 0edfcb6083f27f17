/*
 * Mini notification kinds. StringEnumConverter writes each as a string, and EnumMember overrides
 * the name for the first three members.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Elmedex.Atmo.Domain.Notifications
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MiniNotificationType
    {
        [EnumMember(Value = "filter_expired_combination")]
        MiniFilterExpired,
        [EnumMember(Value = "filter_expiry_combination_30")]
        MiniFilterExpiryWarning,
        /// <summary>
        /// Same wire string as SkyNotificationType.MonthlySummary.
        /// </summary>
        [EnumMember(Value = "metrics_summary_available")]
        MonthlySummary,
        // The members below carry their own names on the wire.
        PurchaseFilter,
        FilterWarning,
        Connectivity,
        ERDMonitorDetected,
        FactoryResetPoint,
    }
}
