/*
 * Follows the outdoor air quality map from a searched place to the phone's own location. At each
 * place it checks the Mapbox camera and the heat-map tile the app requests from the local cloud
 * server. A diagnostic observer records the path of every request that server receives. The tile
 * holding each place is worked out with the web map tile formula and looked for in that record.
 * The renderer's private map field is read by reflection to get the camera position.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Host;
using Com.Mapbox.Mapboxsdk.Maps;
using Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Microsoft.AspNetCore.Http;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    [Collection("Phone")]
    public class ExploreMapTests
    {
        /// The paths the cloud stand-in is asked for, as its log would show them (its server's hosting events).
        sealed class CloudLog : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>, IDisposable
        {
            /// <summary>
            /// Holds every subscription so Dispose can end them; it is locked because listeners can
            /// be announced on other threads while the test disposes.
            /// </summary>
            readonly List<IDisposable> _subscriptions = new List<IDisposable>();
            /// <summary>
            /// A concurrent queue, because request events arrive on the server's threads while the
            /// test reads the queue.
            /// </summary>
            public readonly ConcurrentQueue<string> Paths = new ConcurrentQueue<string>();

            public CloudLog() => _subscriptions.Add(DiagnosticListener.AllListeners.Subscribe(this));

            void IObserver<DiagnosticListener>.OnNext(DiagnosticListener listener)
            {
                // Only the ASP.NET Core listener is followed. AllListeners also reports listeners
                // that already exist, so one created before this log is still picked up.
                if (listener.Name == "Microsoft.AspNetCore") lock (_subscriptions) _subscriptions.Add(listener.Subscribe(this));
            }

            void IObserver<KeyValuePair<string, object>>.OnNext(KeyValuePair<string, object> e)
            {
                // The request-start event carries the HttpContext, and only its path is kept.
                if (e.Key == "Microsoft.AspNetCore.Hosting.HttpRequestIn.Start" && e.Value is HttpContext c) Paths.Enqueue(c.Request.Path);
            }

            public void OnCompleted() { }
            public void OnError(Exception error) { }
            public void Dispose() { lock (_subscriptions) _subscriptions.ForEach(s => s.Dispose()); }
        }

        /// The heat-map tile (zoom 14, as the map asks at its zoom of 13) that holds a place.
        static string TileOf(double lat, double lon)
        {
            var n = 1 << 14;
            var x = (int)Math.Floor((lon + 180) / 360 * n);
            // Web Mercator tile indices at 2^14 = 16384 tiles a side. For Portland, x =
            // floor((−122.6784 + 180) / 360 × 16384) = floor(2608.8) = 2608, and y works out to
            // 5860, giving /heatmap/14/2608/5860.png.
            var y = (int)Math.Floor((1 - Math.Log(Math.Tan(lat * Math.PI / 180) + 1 / Math.Cos(lat * Math.PI / 180)) / Math.PI) / 2 * n);
            return $"/heatmap/14/{x}/{y}.png";
        }

        static async Task AskedFor(CloudLog cloud, string tile)
        {
            // Polls every 50 ms for up to 30 seconds for a path ending in the tile, so any prefix
            // before /heatmap is accepted; the assertion then fails the test if none came.
            for (var end = DateTime.UtcNow.AddSeconds(30); !cloud.Paths.Any(p => p.EndsWith(tile)) && DateTime.UtcNow < end;) await Task.Delay(50);
            Assert.Contains(cloud.Paths, p => p.EndsWith(tile));
        }

        [Fact]
        public async Task The_map_shows_the_place_on_a_mapbox_map_with_the_clouds_heat_map_and_follows_a_second_place()
        {
            // The device location is set before the app starts; it is the place the map is sent to
            // later.
            AndroidDevice.Location = (40.71, -74.0);
            using var log = new CloudLog();
            await Phone.StartAsync();
            await Phone.SignInAsync();
            var list = (UnitListPageModel)Phone.Resolve<DrawerPageModel>().DetailPageModel;
            await Phone.Run(() => ((OutdoorAirQualityGlanceViewModel)list.OaqModel).ShowDetails.ExecuteAsync(null));
            var outdoor = (await Phone.Until<OutdoorAirQualityPageModel>()).OutdoorAirQuality;
            await Phone.Run(async () => outdoor.LocationList.SearchQuery = "Portland");
            // Waits up to 20 seconds for search results before the first one is selected.
            for (var end = DateTime.UtcNow.AddSeconds(20); outdoor.LocationList.SearchResults.Count == 0 && DateTime.UtcNow < end;) await Task.Delay(50);
            await Phone.Run(async () => outdoor.LocationList.SelectedSearchResult = outdoor.LocationList.SearchResults.First());

            await Phone.Run(() => outdoor.ExpandMap.ExecuteAsync(null));
            var explore = await Phone.Until<OutdoorAirQualityExploreMapPageModel>();
            await AskedFor(log, TileOf(45.5152, -122.6784));
            var renderer = Phone.OnMainThread(() =>
            {
                var page = Phone.App.MainPage.Navigation.NavigationStack.Last();
                return (MapboxAirQualityMapRenderer)Platform.GetRenderer((VisualElement)page.FindByName<MapContentView>("_map").Content);
            });
            var map = (MapboxMap)typeof(MapboxAirQualityMapRenderer).GetField("_map", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(renderer);
            Assert.IsType<MapView>(renderer.Control);
            // The camera must sit exactly on Portland's coordinates, the same ones its tile was
            // worked out from.
            Assert.Equal((45.5152, -122.6784), (map.CameraPosition.Target.Latitude, map.CameraPosition.Target.Longitude));

            await Phone.Run(() => explore.SelectCurrentLocation.ExecuteAsync(null));
            // Selecting the current location moves the map to the device location set at the
            // start, whose tile must then be requested.
            await AskedFor(log, TileOf(40.71, -74.0));
            Assert.Equal((40.71, -74.0), (map.CameraPosition.Target.Latitude, map.CameraPosition.Target.Longitude));
            Assert.IsType<MapView>(renderer.Control);

            await Phone.Run(() => explore.CloseView.ExecuteAsync(null));
            await Phone.Until<OutdoorAirQualityPageModel>();
            await Phone.Run(() => Phone.Navigator.PopAsync());
        }
    }
}
