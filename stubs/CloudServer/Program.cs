// Stands in for the app's whole cloud as one local program: the API gateway, the durables gateway,
// the OpenID Connect sign-in, content, the IoT shadow over MQTT on WebSockets, and the outdoor
// air-quality, weather and geocoding providers, on 127.0.0.1 over HTTPS with a certificate made at
// start, plus an HTTPS proxy (CONNECT) that brings any host name the app uses here.
//   dotnet run --project stubs/CloudServer -- --urls https://127.0.0.1:8443 [--proxy-port 8444]
//       [--state FILE (begun as a copy of the shipped cloud-state.json)] [--ca-dir DIR] [--broker HOST] [--log true]
using MQTTnet.AspNetCore;

namespace CloudServer;

public static class CloudApp
{
    public sealed record Running(WebApplication App, ConnectProxy Proxy, Certs Certs, int HttpsPort, Store Store, Identity Identity, Gateway Gateway);

    public static async Task Main(string[] args)
    {
        var r = await StartAsync(args);
        Console.WriteLine($"Cloud stand-in: HTTPS on 127.0.0.1:{r.HttpsPort}; HTTPS_PROXY=http://127.0.0.1:{r.Proxy.Port}; CA certificate: {r.Certs.CaFile}");
        await r.App.WaitForShutdownAsync();
    }

    public static async Task<Running> StartAsync(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        var cfg = builder.Configuration;
        var certs = new Certs(cfg["ca-dir"] ?? Path.Combine(AppContext.BaseDirectory, "cloud-ca"));
        var store = new Store(cfg["state"], Path.Combine(AppContext.BaseDirectory, "cloud-state.json"));
        if (cfg["urls"] == null) builder.WebHost.UseUrls("https://127.0.0.1:8443");
        builder.WebHost.ConfigureKestrel(k => k.ConfigureHttpsDefaults(h => h.ServerCertificateSelector = (_, name) => certs.For(name)));
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.AddHostedMqttServer(o => o.WithoutDefaultEndpoint());
        builder.Services.AddMqttConnectionHandler();
        builder.Services.AddConnections();

        var app = builder.Build();
        var identity = new Identity(store);
        var shadows = new Shadows(store);
        if (cfg["log"] == "true")
            app.Use(async (c, next) => { await next(); Console.WriteLine($"{c.Request.Method} {c.Request.Host}{c.Request.Path}{c.Request.QueryString} -> {c.Response.StatusCode}"); });
        app.UseWebSockets();
        // The broker takes only clients holding credentials this server handed out.
        app.Use(async (c, next) =>
        {
            if (c.Request.Path.StartsWithSegments("/mqtt") && identity.UserOf(c) == null) { c.Response.StatusCode = 403; return; }
            await next();
        });
        app.MapMqtt("/mqtt");
        app.UseMqttServer(shadows.Attach);
        identity.Map(app);
        var broker = cfg["broker"] ?? "standin.iot.local";
        shadows.Map(app, broker);
        var gateway = new Gateway(store, identity, shadows, broker);
        gateway.Map(app);
        new Providers(store).Map(app);

        await app.StartAsync();
        var port = new Uri(app.Urls.First().Replace("*", "localhost").Replace("+", "localhost")).Port;
        var proxy = new ConnectProxy(int.Parse(cfg["proxy-port"] ?? (port + 1).ToString()), () => port);
        _ = proxy.RunAsync(app.Lifetime.ApplicationStopping);
        _ = shadows.RunAsync(app.Lifetime.ApplicationStopping);
        return new Running(app, proxy, certs, port, store, identity, gateway);
    }
}
