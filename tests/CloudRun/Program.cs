// Test-only: signs in, lists the account's purifiers and sets a fan speed through the app's own
// cloud services, built as the app's container builds them (003 Bootstrapping/Modules), against
// whatever the process's standard settings reach: HTTPS_PROXY for the network, SSL_CERT_FILE for trust.
//   CloudRun USER PASSWORD [units | fanspeed N]   (prints what it did, one line each)
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Auth;
using Elmedex.Atmo.Services.Internationalization;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Services.Things.Models;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Client.AppCenter.Logging;
using Elmedex.ConEx.Services.Client.AWS.ApiGateway;
using Elmedex.ConEx.Services.Client.AWS.Configuration;
using Elmedex.ConEx.Services.Client.AWS.Networking.Mqtt;
using Elmedex.ConEx.Services.Client.Networking;
using Elmedex.ConEx.Services.Droid.Auth;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.Mqtt;
using Elmedex.ConEx.Services.Persistence;

static class CloudRun
{
    static async Task<int> Main(string[] args)
    {
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(60));
        var ct = timeout.Token;
        AtmoAuthConfig.AppScheme = "elmedextest://"; // the platform sets it from its entry activity's scheme

        var context = new AtmoContext.Default();
        var culture = new MockCultureService(_ => { });
        var logger = new AppCenterConsoleLogger();
        ElmedexIdService auth = null;
        var browser = new Browser(args[0], args[1], url => auth.TryParseTokenAsync(url));
        auth = new ElmedexIdService(new AtmoAuthConfig.Prod(),
            a => new AwsApiGatewayService(new ConexApiGatewayConfig.Prod(), a, x => new AwsHttpClient(x)),
            context, new SecureStorage("Atmosphere"), browser, new DebugAnalyticsService(), new JsonWebTokenService(),
            new RequestPerformanceLoggingMessageHandler(logger)); // a default handler inside: it takes the process's proxy setting
        var gateway = new AwsApiGatewayService(new ConexApiGatewayConfig.Prod(), auth, a => new AwsHttpClient(a));

        await auth.LogInAsync(ct);
        await browser.Handled.WaitAsync(ct); // the app carries on once its deep-link handler is done
        Console.WriteLine($"signed-in {context.PartyId} {context.Email} {context.PreferredUsername}");
        if (args.Length < 3) return 0;

        ICloudAtmoUnitsService units = null;
        var mqtt = new AwsMqttClientServiceManager(context, new CryptoService(), url => new MqttClientService(url));
        var shadows = new AtmoUnitShadowServiceManager(mqtt, client => new AtmoUnitShadowService(client,
            (thing, m, shadow) => new CloudConnectedSkyUnit(thing, m, logger, culture, units, shadow),
            (thing, m, shadow) => new CloudConnectedMiniUnit(thing, m, logger, culture, units, shadow)));
        // Content strings (no database here) are read only for a unit the cloud gives no name.
        units = new CloudAtmoUnitsService(gateway, thing => new CloudDiscoveredAtmoUnit(thing, shadows, new ReplicatedContentService(null, culture)));

        var found = (await units.GetAtmoUnitsAsync(ct)).ToList();
        await auth.RetrieveStsCredentialsAsync(ct);
        foreach (var u in found) Console.WriteLine($"unit {u.ThingId} {u.ThingType} {u.Name} {u.Location}");
        if (args[2] != "fanspeed") return 0;

        var unit = await found[0].ConnectAsync(ct);
        var before = unit.FanSpeed;
        Console.WriteLine($"fan-speed {before} -> {await unit.SetFanSpeedAsync(int.Parse(args[3]), ct)}");
        return 0;
    }

    /// <summary>The phone's browser: opens the page the app navigates to, signs in on its form and
    /// hands the redirect back to the app as its deep-link handler does.</summary>
    sealed class Browser : Elmedex.ConEx.Services.Navigation.IExternalNavigator
    {
        readonly string _user, _password;
        readonly Func<string, Task<bool>> _deepLink;
        readonly HttpClient _http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        readonly TaskCompletionSource<bool> _handled = new TaskCompletionSource<bool>();

        public Task<bool> Handled => _handled.Task;

        public Browser(string user, string password, Func<string, Task<bool>> deepLink) => (_user, _password, _deepLink) = (user, password, deepLink);

        public void NavigateToUrl(string url) => Task.Run(async () =>
        {
            var page = new Uri(url);
            var html = await _http.GetStringAsync(page);
            var form = Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]*)\" value=\"([^\"]*)\">")
                .ToDictionary(m => System.Net.WebUtility.HtmlDecode(m.Groups[1].Value), m => System.Net.WebUtility.HtmlDecode(m.Groups[2].Value));
            (form["username"], form["password"]) = (_user, _password);
            var action = new Uri(page, Regex.Match(html, "<form method=\"post\" action=\"([^\"]*)\"").Groups[1].Value);
            var signedIn = await _http.PostAsync(action, new FormUrlEncodedContent(form));
            _handled.SetResult(await _deepLink(signedIn.Headers.Location.AbsoluteUri));
        }).ContinueWith(t => _handled.TrySetException(t.Exception), TaskContinuationOptions.OnlyOnFaulted);

        public void NavigateToBluetoothSettings() { }
        public void NavigateToWiFiSettings() { }
        public void NavigateToSmartHub() { }
        public void CloseWebView() { }
        public void NavigateToAppSettings() { }
        public void NavigateToWeChat(string url = null) { }
        public void NavigateToAppDownload(string url) { }
        public void NavigateToApp(string appUri, string appStoreUri) { }
        public void Call(string phoneNumber) { }
    }
}
