/*
 * One schedule entry with start, end, command, enabled flag, start days and last-edit timestamp.
 * Times and days are kept as strings exactly as exchanged.
 */
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.Scheduling
{
    public class Schedule
    {
        [JsonProperty("start")]
        public string StartTime { get; set; }

        [JsonProperty("end")]
        public string EndTime { get; set; }

        [JsonProperty("command")]
        public string Command { get; set; }

        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        [JsonProperty("startDays")]        
        public string StartDays { get; set; }

        [JsonProperty("lastEditedTimestamp")]
        public long LastEditedTimestamp { get; set; }
    }
}
