/*
 * Runs the scheduling, indoor air quality and outdoor air quality services against the app's
 * gateway client, with only the HTTP handler answering from the test. Gateway builds that client.
 * Its handler strips the versioned path prefix, parses any JSON body, logs path and body in _sent,
 * and replies with whatever JSON the test's lambda returns for them. Assertions read _sent to see
 * what was asked, and read each service's return value to see how the reply was interpreted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.Atmo.Services.Scheduling;
using Elmedex.ConEx.Services.ApiGateway.Configuration;
using Elmedex.ConEx.Services.Client.AWS.ApiGateway;
using Elmedex.ConEx.Services.Client.Networking;
using Elmedex.Tests.Clients;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Elmedex.Tests.AtmoServices
{
    // The services talk to the cloud through the app's own gateway client; only the network answers from the test.
    public class GatewayServiceTests
    {
        private class GatewayConfig : ApiGatewayConfig
        {
            public override string Host => "gateway.test";
        }

        /// <summary>
        /// Holds the path and body of every request in the order sent. xUnit creates a new class
        /// instance per test, so the list starts empty in each test.
        /// </summary>
        private readonly List<(string Path, JObject Body)> _sent = new List<(string, JObject)>();

        private AwsApiGatewayService Gateway(Func<string, JObject, string> answer) =>
            new AwsApiGatewayService(new GatewayConfig(), new FakeAuthService((request, body) =>
            {
                // Assumes each request path starts with /rest/v1/. The query string stays
                // attached, which the outdoor test relies on.
                var path = request.RequestUri.PathAndQuery.Substring("/rest/v1/".Length);
                // Requests without content, such as GETs, give a null body. The answer lambdas use
                // that to tell reads from writes.
                var json = body == null ? null : JObject.Parse(body);
                _sent.Add((path, json));
                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(answer(path, json), Encoding.UTF8, "application/json") };
            }), a => new AwsHttpClient(a));

        [Fact]
        public async Task Schedules_saved_for_a_mini_unit_are_read_back()
        {
            // Keeps the last posted body so the later read can echo it back as the stored
            // schedules.
            JObject stored = null;
            var scheduling = new SchedulingService(Gateway((path, body) =>
            {
                if (body != null) stored = body;
                // A write gets a success reply. A read gets an empty scheduleRequests array with
                // the stored body under schedules, so the read-back only works after the save has
                // been sent.
                return body != null ? "{\"success\":true}" : new JObject { ["scheduleRequests"] = new JArray(), ["schedules"] = stored }.ToString();
            }));

            Assert.True(await scheduling.UpdateSchedulesAsync("SN-1", "Mini", new List<Schedule> { new Schedule { StartTime = "07:00", EndTime = "08:00", Command = "auto", Enabled = true, StartDays = "MO" } }));
            var schedules = await scheduling.RetrieveSchedules("SN-1");

            // The save is the first request sent, and its body must carry type remote and
            // thingType sky-mini for a unit passed as Mini.
            Assert.Equal(("things/SN-1/schedules", "remote", "sky-mini"), (_sent[0].Path, (string)stored["type"], (string)stored["thingType"]));
            Assert.Equal(("07:00", "08:00", "auto", true, "MO"), (schedules[0].StartTime, schedules[0].EndTime, schedules[0].Command, schedules[0].Enabled, schedules[0].StartDays));
        }

        [Fact]
        public async Task Indoor_air_quality_asks_the_historian_for_the_unit_and_period_and_orders_the_samples()
        {
            // The canned reply lists the sample with timestamp 200 before the one with timestamp
            // 100.
            var airQuality = new AirQualityService(Gateway((path, body) => "{\"items\":[{\"timestamp\":200,\"dustDustLevelMax\":4},{\"timestamp\":100,\"dustDustLevelMax\":2}]}"));

            // One and two minutes after the Unix epoch should reach the query as startTime 60 and
            // endTime 120, in seconds.
            var samples = (await airQuality.RetrieveIndoorAirQualityAsync("sky", "SN-1", new DateTime(1970, 1, 1, 0, 1, 0, DateTimeKind.Utc), new DateTime(1970, 1, 1, 0, 2, 0, DateTimeKind.Utc))).ToList();

            var query = _sent.Single().Body;
            Assert.Equal(("history/query", "SN-1", 60, 120), (_sent[0].Path, (string)query["thingIds"][0], (int)query["startTime"], (int)query["endTime"]));
            // Getting DustLevelMax as 2 then 4 shows the samples come back sorted by ascending
            // timestamp.
            Assert.Equal(new[] { 2, 4 }, samples.Select(x => x.DustLevelMax));
        }

        [Fact]
        public async Task Outdoor_air_quality_asks_once_per_location_for_the_data_sets_it_lacks()
        {
            var outdoor = new OutdoorAirQualityService(Gateway((path, body) =>
                "{\"air_quality\":{\"response\":{\"datetime\":\"2024-05-01T10:00:00Z\",\"pollutants\":{}}},\"pollen_daily\":{\"response\":{\"data\":[{\"date\":\"2024-05-01T00:00:00Z\"}]}}}"));

            var request = outdoor.BuildOutdoorAirQualityRequest(42.5, -85.25).WithDataRequest(OutdoorAirQualityParameters.AirQuality).WithDataRequest(OutdoorAirQualityParameters.Pollen);
            var first = await request.SendRequest(default);
            // The second request, for the same coordinates, asks only for pollen, which was
            // already fetched. Single on _sent below shows no second call went out, and
            // Assert.Same shows the cached pollen result was reused.
            var again = await outdoor.BuildOutdoorAirQualityRequest(42.5, -85.25).WithDataRequest(OutdoorAirQualityParameters.Pollen).SendRequest(default);

            // Both data requests are joined into one datasets value in the order they were added.
            // StartsWith leaves room for any further query parameters.
            Assert.StartsWith("sky/feelslike?lat=42.5&lon=-85.25&datasets=air_quality,pollen_daily&", _sent.Single().Path);
            Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc), first.AirQuality.DateTime.ToUniversalTime());
            Assert.Same(first.Pollen, again.Pollen);
        }
    }
}
