using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using CloudServer;
using Xunit;

namespace Elmedex.Tests.Cloud
{
    // The app's own cloud services (run by tests/CloudRun in a process of its own) reach the stand-in
    // only through the standard proxy and trust settings; their production addresses stay as they are.
    public class AppCloudTests : IAsyncLifetime
    {
        const string Thing = "2400110001324531A";
        CloudApp.Running _cloud;
        string _dir;
        CloudServer.Account _account;

        public async Task InitializeAsync()
        {
            _dir = Path.Combine(Path.GetTempPath(), "app-cloud-" + Guid.NewGuid().ToString("N"));
            _cloud = await CloudApp.StartAsync(new[] { "--urls", "https://127.0.0.1:0", "--proxy-port", "0", "--ca-dir", _dir });
            _account = _cloud.Identity.Register("ann", "secret", "ann@mail.test");
        }

        public async Task DisposeAsync()
        {
            await _cloud.App.StopAsync();
            Directory.Delete(_dir, true);
        }

        async Task PairAsync(string name)
        {
            await _cloud.Gateway.PairAsync(_account, Thing, "sky", "proof");
            _cloud.Store.Change(s => s.Things[Thing].ThingInfo["name"] = name);
        }

        async Task<string> RunAppAsync(params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            // CloudRun is copied beside the tests and runs on their dependency set.
            var bin = AppContext.BaseDirectory;
            foreach (var a in new[] { "exec", "--runtimeconfig", bin + "Elmedex.Tests.runtimeconfig.json", "--depsfile", bin + "Elmedex.Tests.deps.json", bin + "CloudRun.dll" }.Concat(args))
                start.ArgumentList.Add(a);
            start.Environment["HTTPS_PROXY"] = "http://127.0.0.1:" + _cloud.Proxy.Port;
            start.Environment["SSL_CERT_FILE"] = _cloud.Certs.CaFile;
            start.Environment["ESSENTIALS_DATA_DIR"] = _dir;
            using var app = Process.Start(start);
            var output = app.StandardOutput.ReadToEndAsync();
            var errors = app.StandardError.ReadToEndAsync();
            await app.WaitForExitAsync().WaitAsync(TimeSpan.FromSeconds(90));
            Assert.True(app.ExitCode == 0, await errors);
            return await output;
        }

        [Fact]
        public async Task SignIn_OnTheSignInPage_IsTakenUpByTheAppFromItsRedirect()
        {
            Assert.Contains($"signed-in {_account.PartyId} ann@mail.test ann", await RunAppAsync("ann", "secret"));
        }

        [Fact]
        public async Task UnitList_ShowsTheAccountsPurifiers()
        {
            await PairAsync("Bedroom");
            Assert.Contains($"unit {Thing} sky Bedroom", await RunAppAsync("ann", "secret", "units"));
        }

        [Fact]
        public async Task FanSpeed_SetOnTheShadow_ComesBackOverMqtt()
        {
            await PairAsync("Bedroom");
            Assert.Contains("fan-speed 1 -> 3", await RunAppAsync("ann", "secret", "fanspeed", "3"));
            var shadow = JsonNode.Parse(_cloud.Store.Read(s => Shadows.Document(s.Things[Thing]).ToJsonString()));
            Assert.Equal(3, (int)shadow["state"]["reported"]["display"]["speed"]);
        }
    }
}
