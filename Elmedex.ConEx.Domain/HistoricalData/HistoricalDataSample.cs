/*
 * JSON sample whose "timestamp" field is read back as a UTC DateTime through ToEpochDateTime,
 * recomputed on every read.
 */
using Elmedex.ConEx.Domain.Extensions;
using Newtonsoft.Json;
using System;

namespace Elmedex.ConEx.Domain.HistoricalData
{
    public class HistoricalDataSample
    {
        [JsonProperty(PropertyName = "timestamp")]
        public long Timestamp { get; set; }

        public DateTime DateTime
        {
            get { return Timestamp.ToEpochDateTime(); }
        }
    }
}
