// Stands in for the connected-appliance API gateway ({host}/{stage}/v1/...) and the durables
// (warranty registration) gateway ({host}/api/...): temporary credentials, things, pairings,
// registration, thing info, shadow updates, schedules, metrics, historian queries, firmware and app
// releases, notification subscriptions, user agreements, content entries, product registration.
// Field names follow the app's own request and response classes.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace CloudServer;

public sealed class Gateway
{
    readonly Store _store;
    readonly Identity _identity;
    readonly Shadows _shadows;
    readonly string _broker;

    public Gateway(Store store, Identity identity, Shadows shadows, string broker) =>
        (_store, _identity, _shadows, _broker) = (store, identity, shadows, broker);

    public static IResult Error(int status, int code, string message) =>
        Results.Json(new JsonObject { ["status"] = "error", ["code"] = code, ["description"] = message, ["message"] = message }, statusCode: status);

    static async Task<JsonObject> Body(HttpRequest r)
    {
        try { return (await JsonNode.ParseAsync(r.Body))?.AsObject() ?? new JsonObject(); }
        catch (Exception) { return new JsonObject(); }
    }

    static bool Flag(HttpRequest r, string name) => r.Query[name].ToString().StartsWith("true", StringComparison.OrdinalIgnoreCase);

    /// <summary>Runs an authenticated call; the account is null-checked once here.</summary>
    Delegate Authed(Func<HttpContext, Account, Task<IResult>> handler) => async (HttpContext c) =>
        _identity.UserOf(c) is { } a ? await handler(c, a) : Error(401, 401, "Unauthorized");

    /// <summary>Runs a call on a thing the account is paired with.</summary>
    Delegate OnThing(Func<HttpContext, Account, string, Task<IResult>> handler) => Authed(async (c, a) =>
    {
        var id = (string)c.Request.RouteValues["id"];
        var paired = _store.Read(s => s.Things.TryGetValue(id, out var t) && t.Users.Contains(a.PartyId));
        return paired ? await handler(c, a, id) : Error(403, 403, "The thing is not paired with this user");
    });

    JsonObject Info(ThingRec t, string partyId) => new()
    {
        ["thingInfo"] = t.ThingInfo.DeepClone(),
        ["userInfo"] = t.UserInfo.TryGetValue(partyId, out var u) ? u.DeepClone() : new JsonObject(),
    };

    JsonObject Attributes(ThingRec t) => new()
    {
        ["defaultClientId"] = t.ThingId, ["thingName"] = t.ThingId, ["thingTypeName"] = t.ThingType,
        ["attributes"] = new JsonObject(t.Attributes.Select(x => KeyValuePair.Create(x.Key, (JsonNode)x.Value))), ["version"] = 1,
    };

    static JsonObject ShadowOf(ThingRec t) => new() { ["payload"] = Shadows.Document(t).ToJsonString() };

    public void Map(WebApplication app)
    {
        var g = app.MapGroup("/{stage}/v1");

        g.MapGet("/users/credentials", Authed(async (c, a) =>
        {
            var sts = _identity.Sign(new JsonObject { ["partyId"] = a.PartyId, ["typ"] = "sts" }, TimeSpan.FromHours(1));
            return Results.Json(new JsonObject
            {
                ["Credentials"] = new JsonObject
                {
                    ["AccessKeyId"] = "ASIA" + Identity.B64(System.Security.Cryptography.RandomNumberGenerator.GetBytes(12)).ToUpperInvariant()[..16],
                    ["SecretAccessKey"] = Identity.B64(System.Security.Cryptography.RandomNumberGenerator.GetBytes(30)),
                    ["SessionToken"] = sts, ["Expiration"] = DateTime.UtcNow.AddHours(1).ToString("o"),
                },
                ["OpenId"] = new JsonObject { ["IdentityId"] = "local:" + a.PartyId, ["Token"] = _identity.Sign(new JsonObject { ["partyId"] = a.PartyId, ["sub"] = "local:" + a.PartyId, ["aud"] = "identity-pool" }, TimeSpan.FromHours(1)) },
            });
        }));

        g.MapPost("/users/acceptance", Authed(async (c, a) =>
        {
            var body = await Body(c.Request);
            body["partyId"] = a.PartyId;
            _store.Change(s => { s.Agreements.Add(body); return 0; });
            return Results.Json(new JsonObject { ["success"] = true });
        }));

        g.MapGet("/things", Authed(async (c, a) =>
        {
            var type = c.Request.Query["thingType"].FirstOrDefault();
            var list = _store.Read(s => new JsonArray(s.Things.Values.Where(t => t.Users.Contains(a.PartyId) && (type == null || t.ThingType == type)).Select(t =>
            {
                var o = new JsonObject { ["thingType"] = t.ThingType, ["thingId"] = t.ThingId, ["broker"] = _broker };
                if (Flag(c.Request, "info")) o["info"] = Info(t, a.PartyId);
                if (Flag(c.Request, "thing")) o["thing"] = Attributes(t);
                if (Flag(c.Request, "shadow")) o["shadow"] = ShadowOf(t);
                if (Flag(c.Request, "metrics")) o["metrics"] = Usage.Metrics(t, Array.Empty<string>());
                return (JsonNode)o;
            }).ToArray()));
            return Results.Json(list);
        }));

        g.MapGet("/things/{id}", OnThing(async (c, a, id) => Results.Json(_store.Read(s =>
        {
            var t = s.Things[id];
            var o = new JsonObject();
            if (Flag(c.Request, "info")) o["info"] = Info(t, a.PartyId);
            if (Flag(c.Request, "thing")) o["thing"] = Attributes(t);
            if (Flag(c.Request, "shadow")) o["shadow"] = ShadowOf(t);
            if (Flag(c.Request, "metrics")) o["metrics"] = Usage.Metrics(t, c.Request.Query["metrics"].ToString().Split(',').Skip(1));
            return o;
        }))));

        g.MapPost("/things/{id}/pairings", Authed(async (c, a) =>
        {
            var id = (string)c.Request.RouteValues["id"];
            var body = await Body(c.Request);
            var (exists, others, isNew) = _store.Change(s =>
            {
                var isNew = !s.Things.TryGetValue(id, out var t);
                if (isNew)
                {
                    // The purifier registers itself with the proof token the app just wrote to it.
                    t = s.Things[id] = new ThingRec { ThingId = id, ThingType = (string)body["thingType"] ?? "sky", Paired = Store.Now() };
                    t.Attributes["hardware_version"] = id.Length >= 15 ? id.Substring(14, 1) : "";
                    t.Attributes["version_current"] = "0.0.0";
                    t.Attributes["cohort"] = "default";
                    t.Attributes["firmware_install_date"] = Store.Now().ToString();
                }
                t.ProofToken = (string)body["proofToken"] ?? t.ProofToken;
                var exists = t.Users.Contains(a.PartyId);
                if (!exists) t.Users.Add(a.PartyId);
                return (exists, t.Users.Count - 1, isNew);
            });
            if (isNew) await _shadows.UpdateAsync(id, new JsonObject { ["reported"] = Shadows.FirstReport("") });
            return Results.Json(new JsonObject { ["thingId"] = id, ["alreadyExists"] = exists, ["otherUsers"] = others });
        }));

        g.MapDelete("/things/{id}/pairings", OnThing(async (c, a, id) =>
        {
            var others = (bool?)(await Body(c.Request))["others"] == true;
            _store.Change(s => s.Things[id].Users.RemoveAll(p => others ? p != a.PartyId : p == a.PartyId));
            return Results.Json(new JsonObject { ["success"] = true });
        }));

        g.MapDelete("/things/{id}/registration", OnThing(async (c, a, id) =>
        {
            var proof = (string)(await Body(c.Request))["proofToken"];
            var ok = _store.Change(s => s.Things[id].ProofToken == proof && s.Things.Remove(id));
            return ok ? Results.Json(new JsonObject { ["thingId"] = id, ["success"] = true }) : Error(400, 2102, "Proof token mismatch");
        }));

        g.MapPost("/things/{id}/info", OnThing(async (c, a, id) =>
        {
            var info = (await Body(c.Request))["info"] as JsonObject ?? new JsonObject();
            var result = _store.Change(s =>
            {
                var t = s.Things[id];
                foreach (var (part, into) in new[] { ("thing", t.ThingInfo), ("thingInfo", t.ThingInfo) })
                    if (info[part] is JsonObject values) foreach (var (k, v) in values.ToList()) { if (v == null) into.Remove(k); else into[k] = v.DeepClone(); }
                if (!t.UserInfo.TryGetValue(a.PartyId, out var user)) t.UserInfo[a.PartyId] = user = new JsonObject();
                foreach (var part in new[] { "user", "userInfo" })
                    if (info[part] is JsonObject values) foreach (var (k, v) in values.ToList()) { if (v == null) user.Remove(k); else user[k] = v.DeepClone(); }
                return Info(t, a.PartyId);
            });
            return Results.Json(new JsonObject { ["thingId"] = id, ["info"] = result });
        }));

        g.MapPut("/things/{id}/shadow", OnThing(async (c, a, id) =>
        {
            var desired = (await Body(c.Request))["stateDesired"] as JsonObject;
            var ok = desired != null && await _shadows.UpdateAsync(id, new JsonObject { ["desired"] = desired.DeepClone() });
            return ok ? Results.Json(new JsonObject { ["success"] = true }) : Error(400, 400, "stateDesired is missing");
        }));

        g.MapGet("/things/{id}/schedules", OnThing(async (c, a, id) => Results.Json(_store.Read(s =>
        {
            var request = s.Things[id].Schedules?.DeepClone() as JsonObject ?? new JsonObject { ["type"] = "remote", ["version"] = "v1", ["schedules"] = new JsonArray() };
            var requests = new JsonArray((request["schedules"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Where(x => (bool?)x["enabled"] == true).Select((x, i) => (JsonNode)new JsonObject
            {
                ["id"] = i.ToString(), ["days"] = x["startDays"]?.DeepClone(), ["command"] = x["command"]?.DeepClone(),
                ["description"] = $"{x["start"]}-{x["end"]}", ["expires"] = "",
            }).ToArray());
            return new JsonObject { ["scheduleRequests"] = requests, ["schedules"] = request };
        }))));

        g.MapPost("/things/{id}/schedules", OnThing(async (c, a, id) =>
        {
            var body = await Body(c.Request);
            _store.Change(s => s.Things[id].Schedules = body);
            return Results.Json(new JsonObject { ["success"] = true });
        }));

        g.MapPost("/things/{id}/notifications/registration", OnThing(async (c, a, id) =>
        {
            var body = await Body(c.Request);
            body["partyId"] = a.PartyId;
            _store.Change(s => { s.NotificationSubscriptions.Add(body); return 0; });
            return Results.Json(new JsonObject { ["success"] = true });
        }));

        g.MapDelete("/things/{id}/notifications/registration", OnThing(async (c, a, id) =>
        {
            var body = await Body(c.Request);
            var types = (body["notificationTypes"] as JsonArray)?.Select(x => (string)x).ToHashSet();
            _store.Change(s => s.NotificationSubscriptions.RemoveAll(x => (string)x["partyId"] == a.PartyId && (string)x["thingId"] == id
                && (string)x["deviceId"] == (string)body["deviceId"] && (types == null || (x["notificationTypes"] as JsonArray ?? new JsonArray()).All(n => types.Contains((string)n)))));
            return Results.Json(new JsonObject { ["success"] = true });
        }));

        g.MapPost("/history/query", Authed(async (c, a) =>
        {
            var q = await Body(c.Request);
            var ids = (q["thingIds"] as JsonArray ?? new JsonArray()).Select(x => (string)x).ToList();
            long start = (long?)q["startTime"] ?? 0, end = (long?)q["endTime"] ?? Store.Now();
            var items = _store.Read(s => ids.Where(id => s.Things.TryGetValue(id, out var t) && t.Users.Contains(a.PartyId))
                .SelectMany(id => Usage.History(s.Things[id], start, end, (int?)q["messagesPerThing"] ?? 0)).Select(x => x.DeepClone()).ToArray());
            return Results.Json(new JsonObject { ["items"] = new JsonArray(items) });
        }));

        g.MapGet("/firmwarereleases", (HttpContext c) => Results.Json(Releases(c.Request)));
        g.MapGet("/firmwarereleases/{rid:long}/{what}", (HttpContext c, long rid, string what) =>
        {
            var r = _store.Read(s => s.Releases.FirstOrDefault(x => (long?)x["firmwareReleaseId"] == rid)?.DeepClone());
            if (r == null) return Error(404, 404, "No such release");
            var files = new JsonArray((r["files"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(f => (JsonNode)new JsonObject
            {
                ["name"] = f["name"]?.DeepClone(), ["version"] = f["version"]?.DeepClone(), ["typeCode"] = f["typeCode"]?.DeepClone(),
                ["url"] = what != "download" ? null : f["data"] != null ? $"https://{c.Request.Host}/{c.Request.RouteValues["stage"]}/v1/firmwarereleases/{rid}/files/{f["name"]}" : f["url"]?.DeepClone(),
            }).ToArray());
            return what switch
            {
                "meta" or "download" => Results.Json(new JsonObject { ["version"] = r["firmwareVersion"]?.DeepClone(), ["urgency"] = r["urgency"]?.DeepClone() ?? "Minor", ["files"] = files }),
                "releaseNotes" => Results.Json(new JsonObject { ["version"] = r["firmwareVersion"]?.DeepClone(), ["releaseNotes"] = r["releaseNotes"]?.DeepClone() ?? new JsonArray() }),
                _ => Error(404, 404, "Not found"),
            };
        });
        g.MapGet("/firmwarereleases/{rid:long}/files/{name}", (long rid, string name) =>
        {
            var data = _store.Read(s => (string)s.Releases.FirstOrDefault(x => (long?)x["firmwareReleaseId"] == rid)?["files"]?.AsArray().FirstOrDefault(f => (string)f?["name"] == name)?["data"]);
            return data == null ? Error(404, 404, "Not found") : Results.Bytes(Convert.FromBase64String(data), "application/octet-stream");
        });

        foreach (var prefix in new[] { "", "/public" })
            g.MapGet(prefix + "/content/v3/content_types/{type}/entries", (HttpContext c, string type) =>
            {
                var locale = c.Request.Query["locale"].ToString();
                int.TryParse(c.Request.Query["skip"], out var skip);
                var all = _store.Read(s => s.Content.Where(e => (string)e["content_type"] == type && string.Equals((string)e["locale"], locale, StringComparison.OrdinalIgnoreCase)).Select(e => e.DeepClone()).ToList());
                return Results.Json(new JsonObject { ["count"] = all.Count, ["entries"] = new JsonArray(all.Skip(skip).Take(100).ToArray()) });
            });

        MapDurables(app);
    }

    /// <summary>Releases of a thing type (firmware or app) for a hardware version and cohort, newest
    /// first, each with how many of its files match the versions the device says it runs.</summary>
    JsonArray Releases(HttpRequest r)
    {
        string type = r.Query["thingType"], hw = r.Query["hw"], cohort = r.Query["cohort"];
        var running = r.Query["versions"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries).Select(v => v.Split('|')).Where(v => v.Length == 2).ToDictionary(v => v[0], v => v[1]);
        return _store.Read(s => new JsonArray(s.Releases
            .Where(x => (string)x["thingType"] == type && ((string)x["hardwareVersion"] is null || string.Equals((string)x["hardwareVersion"], hw, StringComparison.OrdinalIgnoreCase))
                        && ((string)x["cohort"] is null || cohort == null || (string)x["cohort"] == cohort))
            .OrderByDescending(x => (long?)x["firmwareReleaseDate"] ?? 0)
            .Select(x =>
            {
                var files = (x["files"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
                var match = files.Count == 0 ? 0 : 100 * files.Count(f => running.TryGetValue((string)f["typeCode"] ?? "", out var v) && v == (string)f["version"]) / files.Count;
                return (JsonNode)new JsonObject
                {
                    ["firmwareReleaseId"] = x["firmwareReleaseId"]?.DeepClone(), ["thingType"] = type, ["hardwareVersion"] = x["hardwareVersion"]?.DeepClone() ?? hw,
                    ["firmwareVersion"] = x["firmwareVersion"]?.DeepClone(), ["cohort"] = x["cohort"]?.DeepClone() ?? cohort,
                    ["firmwareReleaseDate"] = x["firmwareReleaseDate"]?.DeepClone() ?? 0, ["versionMatchPercentage"] = match,
                };
            }).ToArray()));
    }

    void MapDurables(WebApplication app)
    {
        JsonObject Contact(Account a)
        {
            var c = a.Contact.DeepClone().AsObject();
            c["partyId"] = a.PartyId; c["email"] = a.Email;
            c["firstName"] ??= a.FirstName; c["lastName"] ??= a.LastName;
            c["id"] ??= Guid.NewGuid().ToString();
            return c;
        }

        JsonObject Product(State s, string serial)
        {
            var p = s.Products.TryGetValue(serial, out var known) ? known.DeepClone().AsObject() : new JsonObject();
            p["serialNumber"] = serial;
            p["isRegisterable"] ??= true;
            p["productSku"] ??= serial.Length >= 14 ? serial.Substring(10, 4) : null;
            p["productName"] ??= s.Things.TryGetValue(serial, out var t) ? t.ThingType : null;
            if (s.Registrations.TryGetValue(serial, out var reg))
            {
                p["registered"] = true;
                p["registrationDate"] = reg["registrationDate"]?.DeepClone();
                p["registration"] = reg.DeepClone();
            }
            else p["registered"] = false;
            return p;
        }

        app.MapGet("/api/profile", Authed(async (c, a) => Results.Json(Contact(a))));
        app.MapGet("/api/durables", Authed(async (c, a) => Results.Json(_store.Read(s => new JsonArray(
            s.Things.Values.Where(t => t.Users.Contains(a.PartyId)).Select(t => t.ThingId)
                .Union(s.Registrations.Where(r => (string)r.Value["partyId"] == a.PartyId).Select(r => r.Key))
                .Select(serial => (JsonNode)Product(s, serial)).ToArray())))));
        app.MapGet("/api/durables/{serial}", (string serial) => Results.Json(_store.Read(s => Product(s, serial))));
        app.MapPost("/api/durables/{serial}/register", Authed(async (c, a) =>
        {
            var serial = (string)c.Request.RouteValues["serial"];
            var body = await Body(c.Request);
            _store.Change(s =>
            {
                foreach (var (k, v) in body.Where(x => x.Key is not ("parentSerialNumber" or "localeId")).ToList()) a.Contact[k] = v?.DeepClone();
                return s.Registrations[serial] = new JsonObject
                {
                    ["id"] = Guid.NewGuid().ToString(), ["serialNumber"] = serial, ["partyId"] = a.PartyId, ["localeId"] = body["localeId"]?.DeepClone(),
                    ["parentSerialNumber"] = body["parentSerialNumber"]?.DeepClone(), ["registrationDate"] = DateTime.UtcNow.ToString("o"), ["contact"] = Contact(a),
                };
            });
            return Results.Json(new JsonObject());
        }));
        app.MapDelete("/api/durables/{serial}/register", Authed(async (c, a) =>
        {
            var serial = (string)c.Request.RouteValues["serial"];
            var removed = _store.Change(s => s.Registrations.TryGetValue(serial, out var r) && (string)r["partyId"] == a.PartyId && s.Registrations.Remove(serial));
            return removed ? Results.Json(new JsonObject()) : Results.Json(new JsonObject { ["message"] = "Not registered" }, statusCode: 404);
        }));
    }
}
