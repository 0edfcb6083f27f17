// Stands in for the cloud's historian and monthly usage metrics: both are worked out from the
// telemetry samples the purifiers' shadow reports left (time spent in each mode, fan speed and
// dust level), hour by hour for the historian and month by month for the metrics.
using System.Globalization;
using System.Text.Json.Nodes;

namespace CloudServer;

public static class Usage
{
    static readonly string[] ModeNames = { "initializing", "standby", "manual", "auto", "night", "turbo" };

    /// <summary>Spans of constant state between samples, clipped to [from, to).</summary>
    static IEnumerable<(long From, long To, Sample S)> Spans(ThingRec t, long from, long to)
    {
        var now = Store.Now();
        for (var i = 0; i < t.History.Count; i++)
        {
            var start = Math.Max(t.History[i].T, from);
            var end = Math.Min(i + 1 < t.History.Count ? t.History[i + 1].T : now, to);
            if (end > start) yield return (start, end, t.History[i]);
        }
    }

    /// <summary>Hourly samples in the field names of the app's indoor air quality sample.</summary>
    public static IEnumerable<JsonNode> History(ThingRec t, long start, long end, int perThing)
    {
        var items = new List<JsonObject>();
        var first = t.History.Count > 0 ? t.History[0].T : end;
        for (var h = Math.Max(start, first) / 3600 * 3600; h < Math.Min(end, Store.Now()); h += 3600)
        {
            var dust = new long[6];
            int maxSpeed = 0, maxDust = 0, mode = 0;
            foreach (var (f, to, s) in Spans(t, h, h + 3600))
            {
                if (!s.Connected) continue;
                dust[Math.Clamp(s.Dust, 1, 5)] += to - f;
                maxSpeed = Math.Max(maxSpeed, s.Speed);
                maxDust = Math.Max(maxDust, s.Dust);
                mode = s.Mode;
            }
            if (dust.Sum() == 0) continue;
            var item = new JsonObject { ["timestamp"] = h, ["thingId"] = t.ThingId, ["displayFanSpeedIndicatorMax"] = maxSpeed, ["dustDustLevelMax"] = maxDust * 50, ["modeCurrent"] = mode };
            for (var l = 1; l <= 5; l++) item[$"dustLevel{l}TimeSample"] = dust[l];
            items.Add(item);
        }
        return items.Skip(perThing > 0 ? Math.Max(0, items.Count - perThing) : 0);
    }

    /// <summary>Monthly metrics for the given periods (yyyyMM), or for every month with telemetry.</summary>
    public static JsonArray Metrics(ThingRec t, IEnumerable<string> periods)
    {
        var prefix = t.ThingType == "sky-mini" ? "mini" : "sky";
        var list = periods.ToList();
        if (list.Count == 0)
            list = t.History.Select(s => DateTimeOffset.FromUnixTimeSeconds(s.T).ToString("yyyyMM", CultureInfo.InvariantCulture)).Append(DateTime.UtcNow.ToString("yyyyMM", CultureInfo.InvariantCulture)).Distinct().ToList();
        var result = new JsonArray();
        foreach (var p in list)
        {
            if (!DateTime.TryParseExact(p, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var month)) continue;
            long from = new DateTimeOffset(month, TimeSpan.Zero).ToUnixTimeSeconds(), to = new DateTimeOffset(month.AddMonths(1), TimeSpan.Zero).ToUnixTimeSeconds();
            var spans = Spans(t, from, to).Where(x => x.S.Connected).ToList();
            if (spans.Count == 0) continue;
            var m = new JsonObject
            {
                ["thing_id"] = t.ThingId, ["period"] = int.Parse(p, CultureInfo.InvariantCulture), ["granularity"] = "month",
                ["days_in_month"] = DateTime.DaysInMonth(month.Year, month.Month),
                ["distinct_days_connected"] = spans.SelectMany(x => Days(x.From, x.To)).Distinct().Count(),
                ["rec_cnt"] = t.History.Count(s => s.T >= from && s.T < to),
                ["min_local_ts"] = spans.Min(x => x.From), ["max_local_ts"] = spans.Max(x => x.To), ["latest_insert_time"] = spans.Max(x => x.S.T),
            };
            for (var i = 1; i < ModeNames.Length; i++) m[$"{prefix}_mode_{ModeNames[i]}_total"] = spans.Where(x => x.S.Mode == i).Sum(x => x.To - x.From);
            for (var l = 1; l <= 5; l++)
            {
                m[$"{prefix}_motor_level{l}_total"] = spans.Where(x => x.S.Speed == l && x.S.Mode != 1).Sum(x => x.To - x.From);
                m[$"{prefix}_dust_level{l}_total"] = spans.Where(x => x.S.Dust == l).Sum(x => x.To - x.From);
            }
            result.Add(m);
        }
        return result;
    }

    static IEnumerable<long> Days(long from, long to)
    {
        for (var d = from / 86400; d <= (to - 1) / 86400; d++) yield return d;
    }
}
