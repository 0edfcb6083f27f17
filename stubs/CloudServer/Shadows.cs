// Stands in for the IoT device shadow service on the MQTT broker (and for the cloud-connected
// purifiers behind it): requests on $aws/things/{id}/shadow/update and .../get are answered on
// their accepted/rejected, delta and documents topics with the stored shadow document. A purifier
// that is online acts on what is desired of it and reports back, as the app's own mock unit
// describes: each remote button press (mode, fan speed, child lock, filter reset, restart, Wi-Fi and
// factory resets, status), a firmware update (to the newest release for it), and other desired
// values taken as they are. It leaves the factory with the first firmware released for it, and
// reports the time it has run in each mode and at each fan speed and the life its filters have
// left, worked out from the time it ran: once a second while the app asks for detail
// (detailModeSeconds), else once a minute. A purifier's own report reaches its shadow over HTTPS on
// the IoT host too (POST /things/{id}/shadow), as a device updates its shadow.
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using MQTTnet;
using MQTTnet.Protocol;
using MQTTnet.Server;

namespace CloudServer;

public sealed class Shadows
{
    static readonly Regex Request = new(@"^\$aws/things/([^/]+)/shadow/(update|get)$");
    // Operating modes in the app's order: Initializing, Standby, Manual, Auto, Night, Turbo.
    const int Standby = 1, Manual = 2, Auto = 3, Night = 4, Turbo = 5;
    static readonly string[] ModeNames = { null, null, "manual", "auto", "night", "turbo" };
    // Running seconds a filter lasts (the prefilter: between cleanings); plain figures for this stand-in.
    static readonly Dictionary<string, long> Life = new() { ["prefilter"] = 30 * 86400L, ["hepa"] = 365 * 86400L, ["carbon"] = 180 * 86400L };
    const int HeartbeatSeconds = 60;

    readonly Store _store;
    MqttServer _server;

    public Shadows(Store store) => _store = store;

    public void Attach(MqttServer server)
    {
        _server = server;
        server.InterceptingPublishAsync += async e =>
        {
            var m = Request.Match(e.ApplicationMessage.Topic ?? "");
            if (!m.Success) return;
            var id = m.Groups[1].Value;
            if (m.Groups[2].Value == "get") { await GetAsync(id); return; }
            JsonObject body;
            try { body = JsonNode.Parse(Encoding.UTF8.GetString(e.ApplicationMessage.Payload))?.AsObject(); }
            catch (Exception) { body = null; }
            if (body?["state"] is not JsonObject state)
            {
                await Publish($"$aws/things/{id}/shadow/update/rejected", new JsonObject { ["code"] = 400, ["message"] = "Missing required node: state" });
                return;
            }
            await UpdateAsync(id, state, (string)body["clientToken"]);
        };
    }

    /// <summary>The device's side: a purifier updates its own shadow on the IoT host (its client
    /// certificate is not stood in).</summary>
    public void Map(WebApplication app, string host) =>
        app.MapPost("/things/{id}/shadow", async (HttpContext c, string id) =>
            (await JsonNode.ParseAsync(c.Request.Body))?["state"] is JsonObject state && await UpdateAsync(id, state)
                ? Results.Json(new JsonObject { ["state"] = state.DeepClone() }) : Gateway.Error(404, 404, "No shadow exists with name: '" + id + "'")).RequireHost(host);

    Task Publish(string topic, JsonNode body) => _server == null ? Task.CompletedTask :
        _server.InjectApplicationMessage(new InjectedMqttApplicationMessage(new MqttApplicationMessageBuilder()
            .WithTopic(topic).WithPayload(body.ToJsonString()).WithQualityOfServiceLevel(MqttQualityOfServiceLevel.AtLeastOnce).Build()) { SenderClientId = "shadow" });

    public async Task GetAsync(string id)
    {
        var doc = _store.Read(s => s.Things.TryGetValue(id, out var t) && t.Shadow["state"] != null ? Document(t) : null);
        if (doc == null) await Publish($"$aws/things/{id}/shadow/get/rejected", new JsonObject { ["code"] = 404, ["message"] = "No shadow exists with name: '" + id + "'" });
        else await Publish($"$aws/things/{id}/shadow/get/accepted", doc);
    }

    /// <summary>The full shadow document: state (desired, reported, delta), metadata, version, timestamp.</summary>
    public static JsonObject Document(ThingRec t)
    {
        var doc = t.Shadow.DeepClone().AsObject();
        var st = doc["state"] as JsonObject ?? new JsonObject();
        var delta = Delta(st["desired"] as JsonObject, st["reported"] as JsonObject);
        if (delta.Count > 0) st["delta"] = delta;
        return doc;
    }

    /// <summary>Merges a state update into the shadow, answers on the update topics, and lets the
    /// purifier act on what became desired.</summary>
    public Task<bool> UpdateAsync(string id, JsonObject state, string clientToken = null) => UpdateAsync(id, (s, t) => state, clientToken, true);

    /// <summary>The purifier's own report, made under the store's lock from what it knows (null: nothing to report).</summary>
    Task<bool> ReportAsync(string id, Func<State, ThingRec, JsonObject> report) =>
        UpdateAsync(id, (s, t) => report(s, t) is { } r ? new JsonObject { ["reported"] = r } : null, null, false);

    async Task<bool> UpdateAsync(string id, Func<State, ThingRec, JsonObject> stateOf, string clientToken, bool answerMissing)
    {
        var now = Store.Now();
        var result = _store.Change<(JsonObject accepted, JsonObject documents, JsonObject delta, JsonObject desired)?>(s =>
        {
            if (!s.Things.TryGetValue(id, out var t) || stateOf(s, t) is not { } state) return null;
            var previous = Document(t);
            var docState = (t.Shadow["state"] ??= new JsonObject()).AsObject();
            var meta = (t.Shadow["metadata"] ??= new JsonObject()).AsObject();
            var acceptedMeta = new JsonObject();
            foreach (var part in new[] { "desired", "reported" })
            {
                if (state[part] is not JsonObject values) continue;
                Merge((docState[part] ??= new JsonObject()).AsObject(), values);
                Merge((meta[part] ??= new JsonObject()).AsObject(), Stamp(values, now));
                acceptedMeta[part] = Stamp(values, now);
            }
            var version = ((long?)t.Shadow["version"] ?? 0) + 1;
            t.Shadow["version"] = version;
            t.Shadow["timestamp"] = now;
            Record(t, now);
            var accepted = new JsonObject { ["state"] = state.DeepClone(), ["metadata"] = acceptedMeta, ["version"] = version, ["timestamp"] = now };
            if (clientToken != null) accepted["clientToken"] = clientToken;
            var current = Document(t);
            var delta = current["state"]?["delta"]?.DeepClone();
            return (accepted, documents: new JsonObject { ["previous"] = previous, ["current"] = current, ["timestamp"] = now },
                    delta: delta == null ? null : new JsonObject { ["state"] = delta, ["version"] = version, ["timestamp"] = now },
                    desired: state["desired"] as JsonObject);
        });
        if (result == null)
        {
            if (answerMissing) await Publish($"$aws/things/{id}/shadow/update/rejected", new JsonObject { ["code"] = 404, ["message"] = "Thing not found" });
            return false;
        }
        await Publish($"$aws/things/{id}/shadow/update/accepted", result.Value.accepted);
        await Publish($"$aws/things/{id}/shadow/update/documents", result.Value.documents);
        if (result.Value.delta != null) await Publish($"$aws/things/{id}/shadow/update/delta", result.Value.delta);
        if (result.Value.desired is { Count: > 0 } desired && desired.Any(x => x.Value != null)) await ActAsync(id, desired);
        return true;
    }

    /// <summary>An online purifier takes up each desired value, reports the outcome and clears the
    /// wish; an offline one leaves it pending until it is back.</summary>
    async Task ActAsync(string id, JsonObject desired)
    {
        bool restart = false, update = false;
        await UpdateAsync(id, (s, t) =>
        {
            if (!Online(t)) return null;
            var now = Store.Now();
            var report = Running(t, now);
            var clear = new JsonObject();
            foreach (var (key, value) in desired)
            {
                if (value == null) continue;
                clear[key] = null;
                if (key == "RemoteButton") restart |= Press(t, value.ToString(), report, now);
                else if (key == "firmwareUpdate") update |= value.ToString() == "true";
                else report[key] = value.DeepClone();
            }
            return new JsonObject { ["reported"] = report, ["desired"] = clear };
        }, null, false);
        // A restart and an update take the purifier a while; whoever asked (the broker, for the app) is not kept waiting.
        if (restart) _ = Task.Delay(TimeSpan.FromSeconds(3)).ContinueWith(_ => ReportAsync(id, (s, t) => Put(Running(t, Store.Now()), "system.connected", true))).Unwrap();
        if (update) _ = Task.Run(() => UpdateFirmwareAsync(id));
    }

    /// <summary>A remote button press, as the purifier takes it; true when it restarts.</summary>
    static bool Press(ThingRec t, string button, JsonObject report, long now)
    {
        var r = Reported(t);
        long mode = Math.Max(Num(r["system"]?["custom"]?["mode"]), Standby), speed = Num(r["display"]?["speed"]);
        bool childLock = (bool?)r["system"]?["childLock"] ?? false, online = true, restart = false;
        var b = button.ToLowerInvariant();
        if (b.StartsWith("fanspeed") && long.TryParse(b[8..], out var n)) (mode, speed) = (Manual, n);
        else switch (b)
        {
            case "power": mode = mode == Standby ? Manual : Standby; break;
            case "auto": mode = mode == Auto ? Manual : Auto; break;
            case "manual": mode = mode == Manual ? Auto : Manual; break;
            case "turbo": mode = mode == Turbo ? Manual : Turbo; break;
            case "night": mode = mode == Night ? Manual : Night; break;
            case "childlock": childLock = !childLock; break;
            // The prefilter was cleaned (on a mini: its one filter was put in new).
            case "filterresethold":
                var f = Filters(t)[0];
                var count = Num(r["system"]?["custom"]?[f + "Count"]) + 1;
                Fresh(t, f, report, now, count);
                Put(report, $"system.custom.{f}Count", count);
                break;
            case "devicerestart": (online, restart) = (false, true); break;
            // Back to factory settings: it forgets its settings and its network, and stays off the cloud until set up again.
            case "resettofactorydefaults":
            case "restoretofactorydefaults":
                (mode, speed, childLock, online) = (Standby, 1, false, false);
                Put(report, "detailModeSeconds", 0);
                break;
            // Holding the Wi-Fi button makes it forget its network.
            case "wifihold":
            case "wifilonghold": online = false; break;
            // Status, Wi-Fi, Bluetooth and proximity presses show its status; it reports it whole.
            default: Status(t, report); break;
        }
        Put(report, "system.custom.mode", mode);
        Put(report, "system.childLock", childLock);
        Put(report, "system.connected", online);
        Put(report, "display.speed", speed);
        return restart;
    }

    /// <summary>A firmware update: the purifier fetches the newest release for it if that is newer than
    /// what it runs, reporting each step (Pending, Downloading, Updating), then runs it (Complete).</summary>
    async Task UpdateFirmwareAsync(string id)
    {
        var release = _store.Read(s => s.Things.TryGetValue(id, out var t) && Release(s, t, false) is { } r
            && V((string)r["firmwareVersion"]) > V(t.Attributes.GetValueOrDefault("version_current")) ? r.DeepClone().AsObject() : null);
        foreach (var status in release == null ? new[] { 0 } : new[] { 1, 3, 5 })
        {
            await ReportAsync(id, (s, t) => Put(new JsonObject(), "firmwareUpdate.status", status));
            if (release != null) await Task.Delay(TimeSpan.FromSeconds(2));
        }
        if (release != null) await ReportAsync(id, (s, t) =>
        {
            var now = Store.Now();
            var report = Running(t, now);
            var (app, radio) = (t.Attributes.GetValueOrDefault("version_current"), (string)Reported(t)["system"]?["wifiFirmwareVersion"]);
            Put(report, "system.wifiFirmwareVersion", Install(t, release, now));
            Put(report, "system.recipeVersion", (string)release["firmwareVersion"]);
            return Put(report, "firmwareUpdate", new JsonObject
            {
                ["status"] = 7, ["previousAppFWVersion"] = app, ["previousWiFiFWVersion"] = radio, ["appUpdateTime"] = now, ["wifiUpdateTime"] = now, ["lastModified"] = now.ToString(),
            });
        });
    }

    /// <summary>The purifier joins the cloud: a new one makes its first report; one that was offline
    /// reports that it is back and acts on what was asked of it meanwhile.</summary>
    public async Task ConnectAsync(string id, bool isNew)
    {
        var back = await ReportAsync(id, (s, t) => isNew ? FirstReport(s, t, Store.Now()) : Online(t) ? null : Put(Running(t, Store.Now()), "system.connected", true));
        var pending = _store.Read(s => s.Things.TryGetValue(id, out var t) ? t.Shadow["state"]?["desired"]?.DeepClone() as JsonObject : null);
        if (back && pending is { Count: > 0 }) await ActAsync(id, pending);
    }

    /// <summary>What a purifier new to the cloud reports when it first connects: it runs the first
    /// firmware released for it, stands by with new filters and has counted nothing yet.</summary>
    static JsonObject FirstReport(State s, ThingRec t, long now)
    {
        var report = new JsonObject { ["detailModeSeconds"] = 0 };
        Put(report, "system.wifiFirmwareVersion", Install(t, Release(s, t, true), now));
        Put(report, "system.connected", true);
        Put(report, "system.childLock", false);
        Put(report, "system.custom.mode", Standby);
        Put(report, "display.speed", 1);
        Put(report, "display.dust", 1);
        foreach (var key in Counters(t)) Put(report, "system.custom." + key, 0);
        foreach (var f in Filters(t)) Fresh(t, f, report, now, 0);
        t.Accounted = now;
        return report;
    }

    /// <summary>The purifiers' clock: each online one reports what its running changed, once a second
    /// while in detail mode (and when that ends), else once a minute.</summary>
    public async Task RunAsync(CancellationToken stop)
    {
        using var timer = new PeriodicTimer(TimeSpan.FromSeconds(1));
        try
        {
            while (await timer.WaitForNextTickAsync(stop))
            {
                var now = Store.Now();
                foreach (var id in _store.Read(s => s.Things.Values.Where(t => Online(t) && (Num(Reported(t)["detailModeSeconds"]) > 0 || now - t.Accounted >= HeartbeatSeconds)).Select(t => t.ThingId).ToList()))
                    await ReportAsync(id, (s, t) => Tick(t, now));
            }
        }
        catch (OperationCanceledException) { }
    }

    static JsonObject Tick(ThingRec t, long now)
    {
        var seconds = Num(Reported(t)["detailModeSeconds"]);
        var report = Running(t, now);
        if (seconds > 0 && now >= Num(t.Shadow["metadata"]?["reported"]?["detailModeSeconds"]?["timestamp"]) + seconds) report["detailModeSeconds"] = 0;
        return report.Count > 0 ? report : null;
    }

    /// <summary>Accounts the time since the purifier last reported to the mode and fan speed it ran
    /// at, and wears its filters by it; gives the counters and filter lives that changed.</summary>
    static JsonObject Running(ThingRec t, long now)
    {
        var r = Reported(t);
        var report = new JsonObject();
        long dt = t.Accounted == 0 ? 0 : now - t.Accounted, mode = Num(r["system"]?["custom"]?["mode"]), speed = Num(r["display"]?["speed"]);
        t.Accounted = now;
        if (dt <= 0 || mode < Manual || mode > Turbo) return report;
        foreach (var key in new[] { "runDuration", ModeNames[mode] + "Duration", $"speed{speed}Duration" })
            Put(report, "system.custom." + key, Num(r["system"]?["custom"]?[key]) + dt);
        foreach (var f in Filters(t))
        {
            t.Wear[f] = t.Wear.GetValueOrDefault(f) + dt;
            Filter(t, f, report);
        }
        return report;
    }

    /// <summary>Everything the purifier counts, as it stands.</summary>
    static void Status(ThingRec t, JsonObject report)
    {
        var custom = Reported(t)["system"]?["custom"];
        foreach (var key in Counters(t))
            if (report["system"]?["custom"]?[key] == null) Put(report, "system.custom." + key, Num(custom?[key]));
        foreach (var f in Filters(t)) Filter(t, f, report);
    }

    /// <summary>A filter's life left (percent) and its light, from the running time it has had: the
    /// prefilter's Good (0) or NeedsClean (1) at 0%, a filter's Good (1), Warning (2) at 10% or less, Replace (3).</summary>
    static void Filter(ThingRec t, string f, JsonObject report)
    {
        var wear = t.Wear.GetValueOrDefault(f);
        var left = Math.Max(0, 100 - 100 * wear / Life[f]);
        Put(report, f + ".lifeLeft", left);
        if (f != "prefilter") Put(report, f + ".runDuration", wear);
        Put(report, "display." + f, f == "prefilter" ? (left == 0 ? 1 : 0) : left == 0 ? 3 : left <= 10 ? 2 : 1);
    }

    /// <summary>A filter put in new (the prefilter: cleaned) now, after as many resets before; a filter
    /// is known by the purifier's serial number, its kind and its place in that line (-H1, -H2, ...).</summary>
    static void Fresh(ThingRec t, string f, JsonObject report, long now, long resets)
    {
        t.Wear[f] = 0;
        Filter(t, f, report);
        Put(report, f + (f == "prefilter" ? ".resetTime" : ".installTime"), now);
        if (f != "prefilter") Put(report, f + ".serialNumber", $"{t.ThingId}-{char.ToUpperInvariant(f[0])}{resets + 1}");
    }

    static string[] Filters(ThingRec t) => t.ThingType == "sky-mini" ? new[] { "hepa" } : new[] { "prefilter", "hepa", "carbon" };

    /// <summary>What the purifier counts under system.custom: time run, in each mode and at each fan
    /// speed (seconds), and filter resets.</summary>
    static IEnumerable<string> Counters(ThingRec t)
    {
        var mini = t.ThingType == "sky-mini";
        return new[] { "runDuration" }.Concat(ModeNames.Skip(Manual).Take(mini ? 3 : 4).Select(m => m + "Duration"))
            .Concat(Enumerable.Range(1, mini ? 3 : 5).Select(n => $"speed{n}Duration")).Concat(Filters(t).Select(f => f + "Count"));
    }

    /// <summary>The first or the newest firmware released for the purifier's type, hardware (as the
    /// app reads it from the thing id) and cohort.</summary>
    static JsonObject Release(State s, ThingRec t, bool first)
    {
        var all = Store.Releases(s, t.ThingType, t.ThingType + (t.ThingId.Length >= 15 ? t.ThingId.Substring(10, 5) : t.ThingId), t.Attributes.GetValueOrDefault("cohort"));
        return first ? all.LastOrDefault() : all.FirstOrDefault();
    }

    /// <summary>Puts a release on the purifier (none: it runs 0.0.0); gives the radio firmware version it brings.</summary>
    static string Install(ThingRec t, JsonObject release, long now)
    {
        t.Attributes["version_current"] = (string)release?["firmwareVersion"] ?? "0.0.0";
        t.Attributes["firmware_install_date"] = now.ToString();
        return (string)(release?["files"] as JsonArray)?.FirstOrDefault(f => (string)f?["typeCode"] == "radio")?["version"];
    }

    static Version V(string v) => Version.TryParse(v?.TrimStart('v', 'V'), out var x) ? x : new Version(0, 0);

    static JsonObject Reported(ThingRec t) => t.Shadow["state"]?["reported"] as JsonObject ?? new JsonObject();

    static bool Online(ThingRec t) => (bool?)Reported(t)["system"]?["connected"] == true;

    static long Num(JsonNode n) => n is JsonValue v ? v.TryGetValue(out long l) ? l : v.TryGetValue(out int i) ? i : v.TryGetValue(out double d) ? (long)d : 0 : 0;

    /// <summary>Sets a value at a dotted path of a report, making the objects on the way.</summary>
    static JsonObject Put(JsonObject report, string path, JsonNode value)
    {
        var parts = path.Split('.');
        var at = report;
        foreach (var p in parts[..^1]) at = (at[p] ??= new JsonObject()).AsObject();
        at[parts[^1]] = value;
        return report;
    }

    /// <summary>Keeps the purifier's telemetry: one sample each time mode, speed, dust or connection changes.</summary>
    static void Record(ThingRec t, long now)
    {
        var r = Reported(t);
        var s = new Sample
        {
            T = now, Mode = (int)Num(r["system"]?["custom"]?["mode"]), Speed = (int)Num(r["display"]?["speed"]),
            Dust = (int)Num(r["display"]?["dust"]), Connected = Online(t),
        };
        var last = t.History.LastOrDefault();
        if (last != null && last.Mode == s.Mode && last.Speed == s.Speed && last.Dust == s.Dust && last.Connected == s.Connected) return;
        t.History.Add(s);
        if (t.History.Count > 20000) t.History.RemoveAt(0);
    }

    static void Merge(JsonObject into, JsonObject values)
    {
        foreach (var (key, value) in values.ToList())
        {
            if (value == null) into.Remove(key);
            else if (value is JsonObject o && into[key] is JsonObject existing) Merge(existing, o);
            else into[key] = value.DeepClone();
        }
    }

    static JsonObject Stamp(JsonObject values, long now)
    {
        var meta = new JsonObject();
        foreach (var (key, value) in values)
            meta[key] = value is JsonObject o ? Stamp(o, now) : new JsonObject { ["timestamp"] = now };
        return meta;
    }

    static JsonObject Delta(JsonObject desired, JsonObject reported)
    {
        var delta = new JsonObject();
        foreach (var (key, value) in desired ?? new JsonObject())
        {
            var have = reported?[key];
            if (value is JsonObject o && have is JsonObject h) { var d = Delta(o, h); if (d.Count > 0) delta[key] = d; }
            else if (!JsonNode.DeepEquals(value, have)) delta[key] = value?.DeepClone();
        }
        return delta;
    }
}
