// Stands in for the outdoor providers the app reaches: air quality (current, hourly forecast,
// heat-map tiles), pollen, weather (current, daily forecast) behind the API gateway, and the web
// geocoder. With no real measurements here, conditions are worked out from place and time by a
// smooth made-up field (the same place and hour always give the same answer); places come from the
// state file's "places" list, and coordinates name themselves when no place is near.
using System.Globalization;
using System.IO.Compression;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace CloudServer;

public sealed class Providers
{
    static readonly (string Key, string Name, string Full, string Unit, double Low, double High, double Poor)[] Pollutants =
    {
        ("pm25", "PM2.5", "Fine particulate matter (<2.5µm)", "ug/m3", 3, 60, 45), ("pm10", "PM10", "Inhalable particulate matter (<10µm)", "ug/m3", 6, 110, 90),
        ("o3", "O3", "Ozone", "ppb", 10, 80, 76), ("no2", "NO2", "Nitrogen dioxide", "ppb", 3, 60, 106),
        ("so2", "SO2", "Sulfur dioxide", "ppb", 1, 20, 115), ("co", "CO", "Carbon monoxide", "ppb", 150, 900, 9608),
    };

    readonly Store _store;

    public Providers(Store store) => _store = store;

    /// <summary>A smooth value in [0, 1] for a place and an hour; salt picks one of several fields.</summary>
    static double Field(double lat, double lon, double hour, int salt) =>
        Math.Clamp((Math.Sin(lat * 0.9 + salt) * Math.Cos(lon * 0.7 - salt * 0.5) + 0.5 * Math.Sin(hour / 5.0 + lat * 0.3 + salt) + 1.5) / 3.0, 0, 1);

    static double Hour(DateTime t) => (t - DateTime.UnixEpoch).TotalHours;

    static int Aqi(double lat, double lon, DateTime t) => (int)Math.Round(95 - 75 * Field(lat, lon, Hour(t), 0));

    static JsonObject AirQuality(double lat, double lon, DateTime t)
    {
        var aqi = Aqi(lat, lon, t);
        var pollutants = new JsonObject();
        var dominant = Pollutants.OrderByDescending(p => Field(lat, lon, Hour(t), p.Key.Length + p.Key[0]) * p.High / p.Poor).First().Key;
        foreach (var p in Pollutants)
            pollutants[p.Key] = new JsonObject
            {
                ["display_name"] = p.Name, ["full_name"] = p.Full,
                ["concentration"] = new JsonObject { ["value"] = Math.Round(p.Low + (p.High - p.Low) * Field(lat, lon, Hour(t), p.Key.Length + p.Key[0]), 1), ["units"] = p.Unit },
            };
        var (category, color) = aqi > 80 ? ("Excellent air quality", "#009E3A") : aqi > 60 ? ("Good air quality", "#84CF33") : aqi > 40 ? ("Moderate air quality", "#FFFF00")
            : aqi > 20 ? ("Low air quality", "#FF8C00") : ("Poor air quality", "#FF0000");
        return new JsonObject
        {
            ["datetime"] = t.ToString("yyyy-MM-ddTHH:00:00Z", CultureInfo.InvariantCulture),
            ["indexes"] = new JsonObject { ["baqi"] = new JsonObject { ["display_name"] = "Air Quality Index", ["aqi"] = aqi, ["aqi_display"] = aqi, ["color"] = color, ["category"] = category, ["dominant_pollutant"] = dominant } },
            ["pollutants"] = pollutants,
        };
    }

    static JsonObject Weather(double lat, double lon, DateTime t)
    {
        var season = Math.Cos((t.DayOfYear - 196) / 365.25 * 2 * Math.PI) * (lat >= 0 ? 1 : -1);
        var solarHour = (t.Hour + lon / 15 + 24) % 24;
        var f = Field(lat, lon, Hour(t), 7);
        var clouds = Math.Round(100 * Field(lat, lon, Hour(t), 11));
        var rain = Math.Round(Math.Max(0, clouds - 60) * 2.2);
        var temp = 28 - 0.45 * Math.Abs(lat) + 10 * season * Math.Abs(lat) / 60 + 5 * Math.Sin((solarHour - 9) / 24 * 2 * Math.PI) + 4 * (f - 0.5);
        var icon = rain > 50 ? 0x17 : clouds > 85 ? 0x16 : clouds > 60 ? 0x13 : clouds > 30 ? 0x07 : clouds > 10 ? 0x04 : 0x01;
        var text = rain > 50 ? "Rain" : clouds > 85 ? "Overcast" : clouds > 60 ? "Mostly cloudy" : clouds > 30 ? "Partly cloudy" : "Clear";
        JsonObject V(double v, string u) => new() { ["value"] = Math.Round(v, 1), ["units"] = u };
        return new JsonObject
        {
            ["is_day_time"] = solarHour is >= 6 and < 18, ["icon_code"] = icon, ["weather_text"] = text, ["temperature"] = V(temp, "C"),
            ["relative_humidity"] = Math.Round(35 + 55 * Field(lat, lon, Hour(t), 13)), ["cloud_cover"] = clouds,
            ["precipitation"] = new JsonObject { ["precipitation_probability"] = rain, ["total_precipitation"] = V(rain / 20.0, "mm") },
            ["wind"] = new JsonObject { ["speed"] = V(30 * f, "km/h"), ["direction"] = Math.Round(360 * Field(lat, lon, Hour(t), 17)) },
            ["wind_gust"] = V(45 * f, "km/h"), ["pressure"] = V(995 + 30 * Field(lat, lon, Hour(t), 19), "mb"), ["visibility"] = V(25 - 0.2 * clouds, "km"),
        };
    }

    static JsonObject Pollen(double lat, double lon, DateTime day)
    {
        var month = lat >= 0 ? day.Month : (day.Month + 5) % 12 + 1;
        var types = new JsonObject();
        foreach (var (key, name, from, to) in new[] { ("grass", "Grass", 5, 7), ("tree", "Tree", 3, 5), ("weed", "Weed", 8, 10) })
        {
            var inSeason = month >= from && month <= to;
            var value = inSeason ? 1 + (int)Math.Round(4 * Field(lat, lon, Hour(day), name.Length)) : 0;
            types[key] = new JsonObject
            {
                ["display_name"] = name, ["in_season"] = inSeason, ["data_available"] = true,
                ["index"] = new JsonObject { ["value"] = value, ["category"] = new[] { "None", "Very Low", "Low", "Moderate", "High", "Very High" }[value], ["color"] = null },
            };
        }
        return new JsonObject { ["date"] = day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), ["types"] = types };
    }

    static double Number(HttpRequest r, double fallback, params string[] names)
    {
        foreach (var n in names)
            if (double.TryParse(r.Query[n], NumberStyles.Float, CultureInfo.InvariantCulture, out var v)) return v;
        return fallback;
    }

    /// <summary>Every dataset the app asks for, under the keys its combined response class reads.</summary>
    public IResult Outdoor(HttpRequest r)
    {
        double lat = Number(r, double.NaN, "lat", "latitude"), lon = Number(r, double.NaN, "lon", "lng", "longitude");
        if (double.IsNaN(lat) || double.IsNaN(lon)) return Gateway.Error(400, 400, "lat and lon are needed");
        var now = DateTime.UtcNow;
        var hours = (int)Math.Clamp(Number(r, 95, "hours", "air_quality_hours", "airQualityForecastLimit"), 1, 96);
        var days = (int)Math.Clamp(Number(r, 7, "days", "weather_days", "weatherForecastLimit"), 1, 16);
        var hourly = Enumerable.Range(1, hours).Select(h => (JsonNode)AirQuality(lat, lon, now.AddHours(h))).ToArray();
        var daily = Enumerable.Range(0, days).Select(d => now.Date.AddDays(d)).Select(d => (JsonNode)new JsonObject
        {
            ["start_date"] = d.ToString("yyyy-MM-ddT00:00:00Z", CultureInfo.InvariantCulture),
            ["max_uv_index"] = (int)Math.Round(Math.Max(0, 11 - Math.Abs(lat) / 8) * (1 - 0.6 * Field(lat, lon, Hour(d), 11))),
        }).ToArray();
        return Results.Json(new JsonObject
        {
            ["air_quality"] = new JsonObject { ["response"] = AirQuality(lat, lon, now) },
            ["air_quality_hourly"] = new JsonObject { ["response"] = new JsonObject { ["data"] = new JsonArray(hourly) } },
            ["pollen_daily"] = new JsonObject { ["response"] = new JsonObject { ["data"] = new JsonArray(Enumerable.Range(0, 3).Select(d => (JsonNode)Pollen(lat, lon, now.Date.AddDays(d))).ToArray()) } },
            ["weather_current"] = new JsonObject { ["response"] = Weather(lat, lon, now) },
            ["weather_forecasts_daily"] = new JsonObject { ["response"] = new JsonObject { ["forecasts"] = new JsonArray(daily) } },
        });
    }

    /// <summary>A 256x256 PNG heat-map tile (slippy-map x/y/zoom) coloured by the air quality index.</summary>
    public IResult Tile(HttpRequest r, string path)
    {
        var nums = path.Split('/', '.').Select(s => int.TryParse(s, out var n) ? n : (int?)null).Where(n => n != null).Select(n => n.Value).ToList();
        int x = (int)Number(r, nums.Count >= 3 ? nums[^2] : 0, "x"), y = (int)Number(r, nums.Count >= 3 ? nums[^1] : 0, "y"), z = (int)Number(r, nums.Count >= 3 ? nums[^3] : 0, "zoom", "z");
        var now = DateTime.UtcNow;
        var rgba = new byte[256 * 256 * 4];
        for (var by = 0; by < 16; by++)
        for (var bx = 0; bx < 16; bx++)
        {
            var n = Math.Pow(2, z);
            var lon = (x + (bx + 0.5) / 16) / n * 360 - 180;
            var lat = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * (y + (by + 0.5) / 16) / n))) * 180 / Math.PI;
            var aqi = Aqi(lat, lon, now);
            byte red = (byte)Math.Clamp(255 - aqi * 2.5, 0, 255), green = (byte)Math.Clamp(aqi * 2.5, 0, 255);
            for (var py = 0; py < 16; py++)
            for (var px = 0; px < 16; px++)
            {
                var i = (((by * 16 + py) * 256) + bx * 16 + px) * 4;
                (rgba[i], rgba[i + 1], rgba[i + 2], rgba[i + 3]) = (red, green, 0, 110);
            }
        }
        return Results.Bytes(Png(256, 256, rgba), "image/png");
    }

    static byte[] Png(int w, int h, byte[] rgba)
    {
        var raw = new MemoryStream();
        using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
            for (var row = 0; row < h; row++) { z.WriteByte(0); z.Write(rgba, row * w * 4, w * 4); }
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
        void Chunk(string type, byte[] data)
        {
            var head = BitConverter.GetBytes(System.Buffers.Binary.BinaryPrimitives.ReverseEndianness(data.Length));
            var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            png.Write(head); png.Write(body);
            png.Write(BitConverter.GetBytes(System.Buffers.Binary.BinaryPrimitives.ReverseEndianness(Crc(body))));
        }
        var ihdr = new byte[13];
        System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(ihdr, w);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(ihdr.AsSpan(4), h);
        (ihdr[8], ihdr[9]) = (8, 6);
        Chunk("IHDR", ihdr); Chunk("IDAT", raw.ToArray()); Chunk("IEND", Array.Empty<byte>());
        return png.ToArray();
    }

    static uint Crc(byte[] data)
    {
        var c = 0xFFFFFFFFu;
        foreach (var b in data)
        {
            c ^= b;
            for (var k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
        }
        return ~c;
    }

    /// <summary>The web geocoder: "lon,lat" looks up the nearest known place, text searches known places by name.</summary>
    public IResult Geocode(string query)
    {
        query = Uri.UnescapeDataString(query ?? "");
        var places = _store.Read(s => s.Places.Select(p => p.DeepClone().AsObject()).ToList());
        var parts = query.Split(',');
        if (parts.Length == 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon) && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat))
        {
            var near = places.Select(p => (p, d: Km(lat, lon, (double?)p["latitude"] ?? 0, (double?)p["longitude"] ?? 0))).Where(x => x.d < 50).OrderBy(x => x.d).Select(x => x.p).FirstOrDefault();
            var name = string.Format(CultureInfo.InvariantCulture, "{0:0.###}, {1:0.###}", lat, lon);
            return Features(new[] { near ?? new JsonObject { ["name"] = name, ["latitude"] = lat, ["longitude"] = lon } });
        }
        return Features(places.Where(p => ((string)p["name"] ?? "").Contains(query.Trim(), StringComparison.OrdinalIgnoreCase)).Take(5));
    }

    static IResult Features(IEnumerable<JsonObject> places) => Results.Json(new JsonObject
    {
        ["type"] = "FeatureCollection",
        ["features"] = new JsonArray(places.Select(p =>
        {
            var context = new JsonArray { new JsonObject { ["id"] = "place.1", ["text"] = p["name"]?.DeepClone() } };
            if (p["postcode"] != null) context.Add(new JsonObject { ["id"] = "postcode.1", ["text"] = p["postcode"].DeepClone() });
            if (p["country"] != null) context.Add(new JsonObject { ["id"] = "country.1", ["text"] = p["country"].DeepClone() });
            return (JsonNode)new JsonObject
            {
                ["center"] = new JsonArray(p["longitude"]?.DeepClone(), p["latitude"]?.DeepClone()), ["text"] = p["name"]?.DeepClone(),
                ["place_name"] = string.Join(", ", new[] { (string)p["name"], (string)p["country"] }.Where(s => s != null)),
                ["properties"] = new JsonObject { ["address"] = p["address"]?.DeepClone() }, ["context"] = context,
            };
        }).ToArray()),
    });

    static double Km(double lat1, double lon1, double lat2, double lon2)
    {
        double r = Math.PI / 180, dLat = (lat2 - lat1) * r, dLon = (lon2 - lon1) * r;
        var a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Pow(Math.Sin(dLon / 2), 2);
        return 12742 * Math.Asin(Math.Sqrt(a));
    }

    public void Map(WebApplication app)
    {
        // Only places from the state file are searched, by name substring and at most five, and
        // access_token, limit, types and other query options are ignored; the Mapbox geocoding
        // service searches its own worldwide data and refuses a request without a valid access
        // token.
        app.MapGet("/geocoding/v5/mapbox.places/{query}", (string query) => Geocode(query.EndsWith(".json") ? query[..^5] : query));
        app.MapGet("/{stage}/v1/{**rest}", (HttpContext c, string rest) =>
            rest.Contains("feelslike", StringComparison.OrdinalIgnoreCase) || rest.Contains("outdoor", StringComparison.OrdinalIgnoreCase) ? Outdoor(c.Request)
            : rest.Contains("tile", StringComparison.OrdinalIgnoreCase) || rest.Contains("heatmap", StringComparison.OrdinalIgnoreCase) ? Tile(c.Request, rest)
            : Gateway.Error(404, 404, "No such method: " + rest));
    }
}
