// Stands in for the IoT device shadow service on the MQTT broker (and for the cloud-connected
// purifiers behind it): requests on $aws/things/{id}/shadow/update and .../get are answered on
// their accepted/rejected, delta and documents topics with the stored shadow document. A purifier
// acts on what is desired of it and reports back, as the app's own mock unit describes: remote
// button presses change its mode, fan speed and child lock; other desired values are taken as they are.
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
    public async Task<bool> UpdateAsync(string id, JsonObject state, string clientToken = null)
    {
        var now = Store.Now();
        var result = _store.Change<(JsonObject accepted, JsonObject documents, JsonObject delta, JsonObject desired)?>(s =>
        {
            if (!s.Things.TryGetValue(id, out var t)) return null;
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
            await Publish($"$aws/things/{id}/shadow/update/rejected", new JsonObject { ["code"] = 404, ["message"] = "Thing not found" });
            return false;
        }
        await Publish($"$aws/things/{id}/shadow/update/accepted", result.Value.accepted);
        await Publish($"$aws/things/{id}/shadow/update/documents", result.Value.documents);
        if (result.Value.delta != null) await Publish($"$aws/things/{id}/shadow/update/delta", result.Value.delta);
        if (result.Value.desired is { Count: > 0 } desired && desired.Any(x => x.Value != null)) await ActAsync(id, desired);
        return true;
    }

    /// <summary>The purifier takes up each desired value, reports the outcome and clears the wish.</summary>
    async Task ActAsync(string id, JsonObject desired)
    {
        var reported = _store.Read(s => s.Things.TryGetValue(id, out var t) ? t.Shadow["state"]?["reported"]?.DeepClone() as JsonObject : null) ?? new JsonObject();
        var report = new JsonObject();
        var clear = new JsonObject();
        foreach (var (key, value) in desired.ToList())
        {
            if (value == null) continue;
            clear[key] = null;
            if (key == "RemoteButton") Press(reported, value.ToString(), report);
            else report[key] = value.DeepClone();
        }
        await UpdateAsync(id, new JsonObject { ["reported"] = report, ["desired"] = clear });
    }

    static void Press(JsonObject reported, string button, JsonObject report)
    {
        var mode = (int?)reported["system"]?["custom"]?["mode"] ?? Standby;
        var speed = (int?)reported["display"]?["speed"] ?? 1;
        var childLock = (bool?)reported["system"]?["childLock"] ?? false;
        var b = button.ToLowerInvariant();
        var digits = new string(b.Where(char.IsDigit).ToArray());
        if (b.Contains("speed") && digits.Length > 0) { mode = Manual; speed = int.Parse(digits); }
        else switch (b)
        {
            case "power": mode = mode == Standby ? Manual : Standby; break;
            case "auto": mode = mode == Auto ? Manual : Auto; break;
            case "manual": mode = mode == Manual ? Auto : Manual; break;
            case "turbo": mode = mode == Turbo ? Manual : Turbo; break;
            case "night": mode = mode == Night ? Manual : Night; break;
            case "childlock": childLock = !childLock; break;
            default: return;
        }
        report["system"] = new JsonObject { ["custom"] = new JsonObject { ["mode"] = mode }, ["childLock"] = childLock };
        report["display"] = new JsonObject { ["speed"] = speed };
    }

    /// <summary>What a freshly registered purifier reports when it first connects.</summary>
    public static JsonObject FirstReport() => new()
    {
        ["system"] = new JsonObject { ["connected"] = true, ["childLock"] = false, ["custom"] = new JsonObject { ["mode"] = Standby } },
        ["display"] = new JsonObject { ["speed"] = 1, ["dust"] = 1 },
        ["detailModeSeconds"] = 0,
    };

    /// <summary>Keeps the purifier's telemetry: one sample each time mode, speed, dust or connection changes.</summary>
    static void Record(ThingRec t, long now)
    {
        var r = t.Shadow["state"]?["reported"];
        var s = new Sample
        {
            T = now, Mode = (int?)r?["system"]?["custom"]?["mode"] ?? 0, Speed = (int?)r?["display"]?["speed"] ?? 0,
            Dust = (int?)r?["display"]?["dust"] ?? 0, Connected = (bool?)r?["system"]?["connected"] ?? false,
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
