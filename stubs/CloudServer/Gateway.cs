// Stands in for the connected-appliance API gateway ({host}/{stage}/v1/...) and the durables
// (warranty registration) gateway ({host}/api/...). Routes and field names follow the app's own
// request and response classes.
using System.Security.Cryptography;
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

    static IResult Success() => Results.Json(new JsonObject { ["success"] = true });

    static async Task<JsonObject> Body(HttpRequest r)
    {
        try { return (await JsonNode.ParseAsync(r.Body))?.AsObject() ?? new JsonObject(); }
        catch (Exception) { return new JsonObject(); }
    }

    static bool Flag(HttpRequest r, string name) => r.Query[name].ToString().StartsWith("true", StringComparison.OrdinalIgnoreCase);

    static void MergeFlat(JsonObject into, JsonNode values)
    {
        if (values is JsonObject o) foreach (var (k, v) in o.ToList()) { if (v == null) into.Remove(k); else into[k] = v.DeepClone(); }
    }

    Delegate Authed(Func<HttpContext, Account, Task<IResult>> handler) => async (HttpContext c) =>
        _identity.UserOf(c) is { } a ? await handler(c, a) : Error(401, 401, "Unauthorized");

    /// <summary>A call on a thing the signed-in account is paired with.</summary>
    Delegate OnThing(Func<HttpContext, Account, string, Task<IResult>> handler) => Authed(async (c, a) =>
    {
        var id = (string)c.Request.RouteValues["id"];
        return _store.Read(s => s.Things.TryGetValue(id, out var t) && t.Users.Contains(a.PartyId))
            ? await handler(c, a, id) : Error(403, 403, "The thing is not paired with this user");
    });

    /// <summary>A thing with the sections the query asks for (info, thing, shadow, metrics).</summary>
    JsonObject View(ThingRec t, Account a, HttpRequest r, IEnumerable<string> periods)
    {
        var o = new JsonObject();
        if (Flag(r, "info"))
            o["info"] = new JsonObject { ["thingInfo"] = t.ThingInfo.DeepClone(), ["userInfo"] = t.UserInfo.GetValueOrDefault(a.PartyId)?.DeepClone() ?? new JsonObject() };
        if (Flag(r, "thing"))
            o["thing"] = new JsonObject
            {
                ["defaultClientId"] = t.ThingId, ["thingName"] = t.ThingId, ["thingTypeName"] = t.ThingType, ["version"] = 1,
                ["attributes"] = new JsonObject(t.Attributes.Select(x => KeyValuePair.Create(x.Key, (JsonNode)x.Value))),
            };
        if (Flag(r, "shadow")) o["shadow"] = new JsonObject { ["payload"] = Shadows.Document(t).ToJsonString() };
        if (Flag(r, "metrics")) o["metrics"] = Usage.Metrics(t, periods);
        return o;
    }

    public void Map(WebApplication app)
    {
        var g = app.MapGroup("/{stage}/v1");

        // The access key and secret are random bytes tied to nothing, so unlike keys from AWS STS
        // they open no AWS service. Only the two tokens signed by Identity name the account, each
        // for one hour.
        g.MapGet("/users/credentials", Authed(async (c, a) => Results.Json(new JsonObject
        {
            ["Credentials"] = new JsonObject
            {
                ["AccessKeyId"] = "ASIA" + Convert.ToHexString(RandomNumberGenerator.GetBytes(8)),
                ["SecretAccessKey"] = Identity.B64(RandomNumberGenerator.GetBytes(30)),
                ["SessionToken"] = _identity.Sign(new JsonObject { ["partyId"] = a.PartyId, ["typ"] = "sts" }, TimeSpan.FromHours(1)),
                ["Expiration"] = DateTime.UtcNow.AddHours(1).ToString("o"),
            },
            ["OpenId"] = new JsonObject
            {
                ["IdentityId"] = "local:" + a.PartyId,
                ["Token"] = _identity.Sign(new JsonObject { ["partyId"] = a.PartyId, ["sub"] = "local:" + a.PartyId, ["aud"] = "identity-pool" }, TimeSpan.FromHours(1)),
            },
        })));

        g.MapPost("/users/acceptance", Authed(async (c, a) =>
        {
            var body = await Body(c.Request);
            body["partyId"] = a.PartyId;
            _store.Change(s => { s.Agreements.Add(body); return 0; });
            return Success();
        }));

        g.MapGet("/things", Authed(async (c, a) =>
        {
            // A type ending in '*' asks for every type it begins (the app lists "sky*").
            var type = c.Request.Query["thingType"].FirstOrDefault();
            bool OfType(ThingRec t) => type == null || t.ThingType == type || type.EndsWith('*') && t.ThingType.StartsWith(type.TrimEnd('*'));
            return Results.Json(_store.Read(s => new JsonArray(s.Things.Values.Where(t => t.Users.Contains(a.PartyId) && OfType(t)).Select(t =>
            {
                var o = View(t, a, c.Request, Array.Empty<string>());
                (o["thingType"], o["thingId"], o["broker"]) = (t.ThingType, t.ThingId, _broker);
                return (JsonNode)o;
            }).ToArray())));
        }));

        g.MapGet("/things/{id}", OnThing(async (c, a, id) =>
            Results.Json(_store.Read(s => View(s.Things[id], a, c.Request, c.Request.Query["metrics"].ToString().Split(',').Skip(1))))));

        g.MapPost("/things/{id}/pairings", Authed(async (c, a) =>
        {
            var id = (string)c.Request.RouteValues["id"];
            var body = await Body(c.Request);
            var (exists, others) = await PairAsync(a, id, (string)body["thingType"], (string)body["proofToken"]);
            return Results.Json(new JsonObject { ["thingId"] = id, ["alreadyExists"] = exists, ["otherUsers"] = others });
        }));

        g.MapDelete("/things/{id}/pairings", OnThing(async (c, a, id) =>
        {
            var others = (bool?)(await Body(c.Request))["others"] == true;
            _store.Change(s => s.Things[id].Users.RemoveAll(p => others ? p != a.PartyId : p == a.PartyId));
            return Success();
        }));

        g.MapDelete("/things/{id}/registration", OnThing(async (c, a, id) =>
        {
            var proof = (string)(await Body(c.Request))["proofToken"];
            // The token given at pairing, or the one the purifier last reported in its shadow.
            return _store.Change(s => (s.Things[id].ProofToken == proof || proof != null && (string)s.Things[id].Shadow["state"]?["reported"]?["proofToken"]?["token"] == proof) && s.Things.Remove(id))
                ? Results.Json(new JsonObject { ["thingId"] = id, ["success"] = true }) : Error(400, 2102, "Proof token mismatch");
        }));

        g.MapPost("/things/{id}/info", OnThing(async (c, a, id) =>
        {
            var info = (await Body(c.Request))["info"];
            var result = _store.Change(s =>
            {
                var t = s.Things[id];
                if (!t.UserInfo.TryGetValue(a.PartyId, out var user)) t.UserInfo[a.PartyId] = user = new JsonObject();
                MergeFlat(t.ThingInfo, info?["thing"] ?? info?["thingInfo"]);
                MergeFlat(user, info?["user"] ?? info?["userInfo"]);
                return new JsonObject { ["thingInfo"] = t.ThingInfo.DeepClone(), ["userInfo"] = user.DeepClone() };
            });
            return Results.Json(new JsonObject { ["thingId"] = id, ["info"] = result });
        }));

        g.MapPut("/things/{id}/shadow", OnThing(async (c, a, id) =>
            (await Body(c.Request))["stateDesired"] is JsonObject desired && await _shadows.UpdateAsync(id, new JsonObject { ["desired"] = desired.DeepClone() })
                ? Success() : Error(400, 400, "stateDesired is missing")));

        g.MapGet("/things/{id}/schedules", OnThing(async (c, a, id) => Results.Json(new JsonObject
        {
            ["scheduleRequests"] = new JsonArray(),
            ["schedules"] = _store.Read(s => s.Things[id].Schedules?.DeepClone()) ?? new JsonObject { ["type"] = "remote", ["version"] = "v1", ["schedules"] = new JsonArray() },
        })));

        g.MapPost("/things/{id}/schedules", OnThing(async (c, a, id) =>
        {
            var body = await Body(c.Request);
            _store.Change(s => s.Things[id].Schedules = body);
            return Success();
        }));

        g.MapPost("/things/{id}/notifications/registration", OnThing(async (c, a, id) =>
        {
            var body = await Body(c.Request);
            body["partyId"] = a.PartyId;
            _store.Change(s => { s.NotificationSubscriptions.Add(body); return 0; });
            return Success();
        }));

        g.MapDelete("/things/{id}/notifications/registration", OnThing(async (c, a, id) =>
        {
            var device = (string)(await Body(c.Request))["deviceId"];
            _store.Change(s => s.NotificationSubscriptions.RemoveAll(x => (string)x["partyId"] == a.PartyId && (string)x["thingId"] == id && (string)x["deviceId"] == device));
            return Success();
        }));

        g.MapPost("/history/query", Authed(async (c, a) =>
        {
            var q = await Body(c.Request);
            long start = (long?)q["startTime"] ?? 0, end = (long?)q["endTime"] ?? Store.Now();
            var items = _store.Read(s => (q["thingIds"] as JsonArray ?? new JsonArray()).Select(x => s.Things.GetValueOrDefault((string)x)).Where(t => t != null && t.Users.Contains(a.PartyId))
                .SelectMany(t => Usage.History(t, start, end, (int?)q["messagesPerThing"] ?? 0)).ToArray());
            return Results.Json(new JsonObject { ["items"] = new JsonArray(items) });
        }));

        g.MapGet("/firmwarereleases", (HttpContext c) => Results.Json(Releases(c.Request)));
        g.MapGet("/firmwarereleases/{rid:long}/{what}", (HttpContext c, long rid, string what) =>
        {
            var r = _store.Read(s => s.Releases.FirstOrDefault(x => (long?)x["firmwareReleaseId"] == rid)?.DeepClone());
            if (r == null || what is not ("meta" or "download" or "releaseNotes")) return Error(404, 404, "No such release");
            if (what == "releaseNotes") return Results.Json(new JsonObject { ["version"] = r["firmwareVersion"]?.DeepClone(), ["releaseNotes"] = r["releaseNotes"]?.DeepClone() ?? new JsonArray() });
            var files = new JsonArray((r["files"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(f => (JsonNode)new JsonObject
            {
                ["name"] = f["name"]?.DeepClone(), ["version"] = f["version"]?.DeepClone(), ["typeCode"] = f["typeCode"]?.DeepClone(),
                ["url"] = what != "download" ? null : f["data"] != null ? $"https://{c.Request.Host}/{c.Request.RouteValues["stage"]}/v1/firmwarereleases/{rid}/files/{f["name"]}" : f["url"]?.DeepClone(),
            }).ToArray());
            return Results.Json(new JsonObject { ["version"] = r["firmwareVersion"]?.DeepClone(), ["urgency"] = r["urgency"]?.DeepClone() ?? "Minor", ["files"] = files });
        });
        // Release files given inline (base64 "data") in the state file are served here.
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

    /// <summary>Pairs an account with a thing; a thing new to the cloud registers itself with the
    /// proof token the app has just written to it and makes its first report, and one that was
    /// offline comes back on the network it was just given.</summary>
    public async Task<(bool Exists, int Others)> PairAsync(Account a, string id, string thingType, string proofToken)
    {
        var (exists, others, isNew) = _store.Change(s =>
        {
            var isNew = !s.Things.TryGetValue(id, out var t);
            if (isNew)
            {
                t = s.Things[id] = new ThingRec { ThingId = id, ThingType = thingType ?? "sky", Paired = Store.Now() };
                t.Attributes["hardware_version"] = id.Length >= 15 ? id.Substring(14, 1) : "";
                t.Attributes["cohort"] = "default";
            }
            t.ProofToken = proofToken ?? t.ProofToken;
            var exists = t.Users.Contains(a.PartyId);
            if (!exists) t.Users.Add(a.PartyId);
            return (exists, t.Users.Count - 1, isNew);
        });
        await _shadows.ConnectAsync(id, isNew);
        return (exists, others);
    }

    /// <summary>Releases (firmware or app) of a thing type for a hardware version and cohort, newest
    /// first, each with the share of its files matching the versions the device says it runs.</summary>
    JsonArray Releases(HttpRequest r)
    {
        string type = r.Query["thingType"], hw = r.Query["hw"], cohort = r.Query["cohort"];
        var running = r.Query["versions"].ToString().Split(',').Select(v => v.Split('|')).Where(v => v.Length == 2).ToDictionary(v => v[0], v => v[1]);
        return _store.Read(s => new JsonArray(Store.Releases(s, type, hw, cohort)
            .Select(x =>
            {
                var files = (x["files"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
                return (JsonNode)new JsonObject
                {
                    ["firmwareReleaseId"] = x["firmwareReleaseId"]?.DeepClone(), ["thingType"] = type, ["hardwareVersion"] = x["hardwareVersion"]?.DeepClone() ?? hw,
                    ["firmwareVersion"] = x["firmwareVersion"]?.DeepClone(), ["cohort"] = x["cohort"]?.DeepClone() ?? cohort, ["firmwareReleaseDate"] = x["firmwareReleaseDate"]?.DeepClone() ?? 0,
                    ["versionMatchPercentage"] = files.Count == 0 ? 0 : 100 * files.Count(f => running.GetValueOrDefault((string)f["typeCode"] ?? "") == (string)f["version"]) / files.Count,
                };
            }).ToArray()));
    }

    void MapDurables(WebApplication app)
    {
        JsonObject Contact(Account a)
        {
            var c = a.Contact.DeepClone().AsObject();
            (c["partyId"], c["email"]) = (a.PartyId, a.Email);
            c["firstName"] ??= a.FirstName;
            c["lastName"] ??= a.LastName;
            return c;
        }

        // What the product records (state file "products") say of a serial number, and its registration.
        JsonObject Product(State s, string serial)
        {
            var p = s.Products.GetValueOrDefault(serial)?.DeepClone().AsObject() ?? new JsonObject();
            p["serialNumber"] = serial;
            p["isRegisterable"] ??= true;
            p["productSku"] ??= serial.Length >= 14 ? serial.Substring(10, 4) : null;
            p["productName"] ??= s.Things.GetValueOrDefault(serial)?.ThingType;
            var reg = s.Registrations.GetValueOrDefault(serial);
            (p["registered"], p["registrationDate"], p["registration"]) = (reg != null, reg?["registrationDate"]?.DeepClone(), reg?.DeepClone());
            // A record's warranty runs its months from the day the product is registered.
            if (reg != null && (int?)p["warrantyMonths"] is int months && DateTime.TryParse((string)reg["registrationDate"], null, System.Globalization.DateTimeStyles.RoundtripKind, out var from))
                (p["warrantyStart"], p["warrantyEnd"]) = (from.ToString("o"), from.AddMonths(months).ToString("o"));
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
            return _store.Change(s => (string)s.Registrations.GetValueOrDefault(serial)?["partyId"] == a.PartyId && s.Registrations.Remove(serial))
                ? Results.Json(new JsonObject()) : Results.Json(new JsonObject { ["message"] = "Not registered" }, statusCode: 404);
        }));
    }
}
