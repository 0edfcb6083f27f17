/*
 * Simulates the cloud service for units with an in-memory list of six things and canned responses,
 * with outcomes steered by static flags shared across instances. The constructor builds the list
 * once, with fixed shadow payloads shared between things of the same type. Get, GetThingsAsync and
 * GetAtmoUnitsAsync all read that list and throw PlatformUnavailableException when
 * IsPlatformAvailable is false. Per-thing calls such as GetThingAsync return fixed data chosen
 * only by thingType. Pairing, unpairing, unregistering and agreement calls echo their inputs or a
 * static flag. GetThingMetricsAsync builds six months of randomised usage metrics whose parts sum
 * to each month's length in seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Domain.Exceptions;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Models.Things.Abstract;

namespace Elmedex.Atmo.Services.Things {
	public class MockCloudAtmoUnitsService : ICloudAtmoUnitsService {

		private const string IdentifierPattern = "arn:aws:iot:us-east-1:MOCK:thing/{0}";

		/// <summary>
		/// Static switches read on every call, so setting one affects all instances until it is
		/// changed back.
		/// </summary>
		public static bool IsPlatformAvailable { get; set; } = true;
		public static bool IsUnregisterAvailable { get; set; } = true;
		public static int NumOtherUsers { get; set; }
		public static bool IsRemoveOtherUsersError { get; set; }

		/// <summary>
		/// Get hands out this list itself rather than a copy, so every caller sees the same
		/// CloudThing objects.
		/// </summary>
		private readonly IList<CloudThing> _things;
		/// <summary>
		/// Turns each cloud thing into a discovered unit in GetAtmoUnitsAsync; it runs lazily, once
		/// per thing on each enumeration.
		/// </summary>
		private readonly Func<ICloudThing, ICloudDiscoveredAtmoUnit> _cloudDiscoveredAtmoUnitFactory;

		public MockCloudAtmoUnitsService( Func<ICloudThing, ICloudDiscoveredAtmoUnit> cloudDiscoveredAtmoUnitFactory )
		{
			_cloudDiscoveredAtmoUnitFactory = cloudDiscoveredAtmoUnitFactory;

			// One shadow object is shared by three of the sky things below, so a change to its
			// payload made through one of them shows on all three.
			var skyShadow = new ThingShadow() {
				Payload =
					"{\"state\":{\"reported\":{\"system\":{\"connected\":true,\"bleActive\":false,\"diagnosticMode\":false,\"powerOnTime\":10781088,\"appFirmwareVersion\":\"1.7.9190\",\"wifiFirmwareVersion\":\"1.2.3\",\"recipeVersion\":\"1.7.9190\",\"custom\":{\"mode\":2,\"error\":0,\"speed1Duration\":5188820,\"speed2Duration\":1952154,\"speed3Duration\":1470847,\"speed4Duration\":77928,\"speed5Duration\":241928,\"runDuration\":10781089,\"autoDuration\":225172,\"manualDuration\":8100611,\"nightDuration\":603944,\"turboDuration\":1950,\"prefilterCount\":0,\"hepaCount\":1,\"carbonCount\":1},\"childLock\":false},\"proofToken\":{\"token\":\"c8a1ded3e5d04c0f80fb\",\"timestamp\":1565741406},\"firmwareUpdate\":{\"status\":7,\"version\":\"1.7.9190\",\"previousAppFWVersion\":\"1.6.9115\",\"previousWiFiFWVersion\":\"1.2.3\",\"appUpdateTime\":1556326906,\"wifiUpdateTime\":1556326906,\"state\":1},\"detailModeSeconds\":300,\"display\":{\"speed\":2,\"dust\":1,\"prefilter\":0,\"carbon\":1,\"hepa\":1},\"prefilter\":{\"lifeLeft\":33,\"resetTime\":1555088283},\"carbon\":{\"lifeLeft\":66,\"firstInstallTime\":1555088343,\"installTime\":1555088343,\"runDuration\":9019662,\"installDuration\":10785292,\"serialNumber\":\"18283B13683553DAS\"},\"hepa\":{\"lifeLeft\":84,\"firstInstallTime\":1555088343,\"installTime\":1555088343,\"runDuration\":25220306,\"installDuration\":10787474,\"serialNumber\":\"18262C04863536EAJ\"},\"network\":{\"ssid\":\"NETGEAR81\",\"rssi\":-40}}},\"metadata\":{\"reported\":{\"system\":{\"connected\":{\"timestamp\":1566579297},\"bleActive\":{\"timestamp\":1566579116},\"diagnosticMode\":{\"timestamp\":1566579116},\"powerOnTime\":{\"timestamp\":1566579297},\"appFirmwareVersion\":{\"timestamp\":1566579116},\"wifiFirmwareVersion\":{\"timestamp\":1566579116},\"recipeVersion\":{\"timestamp\":1566579116},\"custom\":{\"mode\":{\"timestamp\":1566579118},\"error\":{\"timestamp\":1566579118},\"speed1Duration\":{\"timestamp\":1566579298},\"speed2Duration\":{\"timestamp\":1566579298},\"speed3Duration\":{\"timestamp\":1566579298},\"speed4Duration\":{\"timestamp\":1566579298},\"speed5Duration\":{\"timestamp\":1566579298},\"runDuration\":{\"timestamp\":1566579298},\"autoDuration\":{\"timestamp\":1566579298},\"manualDuration\":{\"timestamp\":1566579298},\"nightDuration\":{\"timestamp\":1566579298},\"turboDuration\":{\"timestamp\":1566579298},\"prefilterCount\":{\"timestamp\":1566579118},\"hepaCount\":{\"timestamp\":1566579118},\"carbonCount\":{\"timestamp\":1566579118}},\"childLock\":{\"timestamp\":1566579116}},\"proofToken\":{\"token\":{\"timestamp\":1566579117},\"timestamp\":{\"timestamp\":1566579117}},\"firmwareUpdate\":{\"status\":{\"timestamp\":1566579124},\"version\":{\"timestamp\":1566579124},\"previousAppFWVersion\":{\"timestamp\":1566579124},\"previousWiFiFWVersion\":{\"timestamp\":1566579124},\"appUpdateTime\":{\"timestamp\":1566579124},\"wifiUpdateTime\":{\"timestamp\":1566579124},\"state\":{\"timestamp\":1566579124}},\"detailModeSeconds\":{\"timestamp\":1566579115},\"display\":{\"speed\":{\"timestamp\":1566579368},\"dust\":{\"timestamp\":1566579119},\"prefilter\":{\"timestamp\":1566579119},\"carbon\":{\"timestamp\":1566579119},\"hepa\":{\"timestamp\":1566579119}},\"prefilter\":{\"lifeLeft\":{\"timestamp\":1566579120},\"resetTime\":{\"timestamp\":1566579120}},\"carbon\":{\"lifeLeft\":{\"timestamp\":1566579121},\"firstInstallTime\":{\"timestamp\":1566579121},\"installTime\":{\"timestamp\":1566579121},\"runDuration\":{\"timestamp\":1566579299},\"installDuration\":{\"timestamp\":1566579299},\"serialNumber\":{\"timestamp\":1566579121}},\"hepa\":{\"lifeLeft\":{\"timestamp\":1566579122},\"firstInstallTime\":{\"timestamp\":1566579122},\"installTime\":{\"timestamp\":1566579122},\"runDuration\":{\"timestamp\":1566579300},\"installDuration\":{\"timestamp\":1566579300},\"serialNumber\":{\"timestamp\":1566579122}},\"network\":{\"ssid\":{\"timestamp\":1566579123},\"rssi\":{\"timestamp\":1566579301}}}},\"version\":1171,\"timestamp\":1566579383}"
			};

			// Likewise shared by both sky-mini things.
			var miniShadow = new ThingShadow {
				Payload =
					"{\"state\":{\"reported\":{\"system\":{\"connected\":true,\"bleActive\":true,\"diagnosticMode\":false,\"powerOnTime\":17551669,\"appFirmwareVersion\":\"1.1.9135\",\"wifiFirmwareVersion\":\"1.2.3\",\"recipeVersion\":\"1.1.9135\",\"custom\":{\"mode\":2,\"error\":0,\"speed1Duration\":15067671,\"speed2Duration\":482677,\"speed3Duration\":930,\"runDuration\":17551671,\"autoDuration\":3862420,\"manualDuration\":9667685,\"nightDuration\":2021173,\"hepaCount\":2}},\"detailModeSeconds\":300,\"proofToken\":{\"token\":\"a152077e48ea4ab4aeef\",\"timestamp\":1566580990},\"display\":{\"speed\":1,\"dust\":1,\"hepa\":1},\"hepa\":{\"lifeLeft\":85,\"firstInstallTime\":1564158315,\"installTime\":1564158315,\"runDuration\":2359226,\"installDuration\":2321266,\"serialNumber\":\"18348A00073677ADJ\"},\"network\":{\"ssid\":\"IOT-Home\",\"rssi\":-53},\"firmwareUpdate\":{\"status\":7,\"state\":1,\"version\":\"1.1.9135\",\"previousAppFWVersion\":\"1.1.9080\",\"previousWiFiFWVersion\":\"1.2.3\",\"appUpdateTime\":1547062078,\"wifiUpdateTime\":1547062078}}},\"metadata\":{\"reported\":{\"system\":{\"connected\":{\"timestamp\":1566581303},\"bleActive\":{\"timestamp\":1566581303},\"diagnosticMode\":{\"timestamp\":1566581303},\"powerOnTime\":{\"timestamp\":1566581303},\"appFirmwareVersion\":{\"timestamp\":1566581303},\"wifiFirmwareVersion\":{\"timestamp\":1566581303},\"recipeVersion\":{\"timestamp\":1566581303},\"custom\":{\"mode\":{\"timestamp\":1566581305},\"error\":{\"timestamp\":1566581305},\"speed1Duration\":{\"timestamp\":1566581305},\"speed2Duration\":{\"timestamp\":1566581305},\"speed3Duration\":{\"timestamp\":1566581305},\"runDuration\":{\"timestamp\":1566581305},\"autoDuration\":{\"timestamp\":1566581305},\"manualDuration\":{\"timestamp\":1566581305},\"nightDuration\":{\"timestamp\":1566581305},\"hepaCount\":{\"timestamp\":1566581305}}},\"detailModeSeconds\":{\"timestamp\":1566581302},\"proofToken\":{\"token\":{\"timestamp\":1566581304},\"timestamp\":{\"timestamp\":1566581304}},\"display\":{\"speed\":{\"timestamp\":1566581306},\"dust\":{\"timestamp\":1566581306},\"hepa\":{\"timestamp\":1566581306}},\"hepa\":{\"lifeLeft\":{\"timestamp\":1566581307},\"firstInstallTime\":{\"timestamp\":1566581307},\"installTime\":{\"timestamp\":1566581307},\"runDuration\":{\"timestamp\":1566581307},\"installDuration\":{\"timestamp\":1566581307},\"serialNumber\":{\"timestamp\":1566581307}},\"network\":{\"ssid\":{\"timestamp\":1566581308},\"rssi\":{\"timestamp\":1566581308}},\"firmwareUpdate\":{\"status\":{\"timestamp\":1566581309},\"state\":{\"timestamp\":1566581309},\"version\":{\"timestamp\":1566581309},\"previousAppFWVersion\":{\"timestamp\":1566581309},\"previousWiFiFWVersion\":{\"timestamp\":1566581309},\"appUpdateTime\":{\"timestamp\":1566581309},\"wifiUpdateTime\":{\"timestamp\":1566581309}}}},\"version\":83591,\"timestamp\":1566581467}"
			};

			// Holds four sky entries and two sky-mini entries; the sky with ThingId
			// 18085A04553245EAD is given no Shadow, so consumers meet one thing without the shared
			// payload.
			_things = new List<CloudThing> {
				new CloudThing {
					ThingType = "sky-mini",
					ThingId = "17153A03803676AAD",
					Broker = "iot",
					Shadow = miniShadow
				},
				new CloudThing {
					ThingType = "sky",
					ThingId = "17160A01663245AAD",
					Broker = "iot",
					Shadow = skyShadow
				},
				new CloudThing {
					ThingType = "sky-mini",
					ThingId = "18086A00733676EAD",
					Broker = "iot",
					Shadow = miniShadow
				},
				new CloudThing {
					ThingType = "sky",
					ThingId = "18085A04553245EAD",
					Broker = "iot"
				},
				new CloudThing {
					ThingType = "sky",
					ThingId = "18083A02063245EAD",
					Broker = "iot",
					Shadow = skyShadow
				},
				new CloudThing {
					ThingType = "sky",
					ThingId = "17181A05073245BAD",
					Broker = "iot",
					Shadow = skyShadow
				}
			};
		}

		public IEnumerable<ICloudThing> Get()
		{
			// The flag is read at call time; when it is false, the exception wraps a WebException,
			// so handlers see a network-type inner cause.
			if(IsPlatformAvailable)
				return _things;
			else
				throw new PlatformUnavailableException("test",new System.Net.WebException());
		}

		public async Task<IEnumerable<ICloudDiscoveredAtmoUnit>> GetAtmoUnitsAsync( CancellationToken clt )
		{
			// The fixed two-second delay runs before the flag check and does not take the token,
			// so cancellation has no effect here.
			await Task.Delay( TimeSpan.FromSeconds( 2 ));
			if(IsPlatformAvailable)
				return _things.Select(_cloudDiscoveredAtmoUnitFactory);
			else
				throw new PlatformUnavailableException("test",new System.Net.WebException());
		}

		public Task<ThingInfo> UpdateMetadataAsync( string thingId, IDictionary<string, object> thingInfo = null, IDictionary<string, object> userInfo = null )
		{
			// Echoes the given dictionaries back, including nulls; nothing is stored, so later
			// GetThingAsync calls do not reflect updates.
			return Task.FromResult( new ThingInfo {
				Thing = thingInfo,
				User = userInfo
			} );
		}

		public Task<IGetThingResponse> GetThingAsync( string thingId, string thingType, CancellationToken cancellationToken, bool includeInfo = true, bool includeAttributes = true, bool includeShadow = true )
		{
			// Only thingType decides the response and thingId and the include flags are ignored,
			// so every sky returns the same Bedroom data and every sky-mini the same Kitchen data,
			// each with an empty shadow payload.
			if ( thingType == "sky" ) {
				return Task.FromResult( (IGetThingResponse)new Elmedex.ConEx.Services.ApiGateway.GetThing.Response {
					Info = new ThingInfo {
						Thing = new Dictionary<string, object>() {
							{ "location",  "Bedroom" },
							{ "name", "Sky" }
						}
					},
					Thing = new ThingAttributes {
						Attributes = new Dictionary<string, string> {
							{ "hardware_version", "0001ABC"},
							{ "version_current","1.7.9190"},
							{ "version_desired", "0001ABC"},
							{ "firmware_install_date", "1479226726"},
							{ "cohort","Test"}
						}
					},
					Shadow = new ThingShadow {
						Payload = "",
					}
				} );
			}
			else if ( thingType == "sky-mini" ) {
				return Task.FromResult( (IGetThingResponse)new Elmedex.ConEx.Services.ApiGateway.GetThing.Response {
					Info = new ThingInfo {
						Thing = new Dictionary<string, object>() {
							{ "location",  "Kitchen" },
							{ "name", "Mini" }
						}
					},
					Thing = new ThingAttributes {
						Attributes = new Dictionary<string, string> {
							{ "hardware_version", "0001ABC"},
							{ "version_current","1.2.9255"},
							{ "version_desired", "0001ABC"},
							{ "firmware_install_date", "1479226726"},
							{ "cohort","Test"}
						}
					},
					Shadow = new ThingShadow {
						Payload = "",
					}
				} );
			}

			// Any other type, including null, gets a response with no fields set.
			return Task.FromResult( (IGetThingResponse)new Elmedex.ConEx.Services.ApiGateway.GetThing.Response() );
		}

		public Task<IThingPairing> PairThingAsync( string thingType, string thingId, string proofToken, CancellationToken cancellationToken = default( CancellationToken ) )
		{
			// Echoes thingId and takes the other-user count from the static NumOtherUsers; nothing
			// is recorded, so pairing twice gives the same answer.
			return Task.FromResult( (IThingPairing)new Elmedex.ConEx.Services.ApiGateway.PairThing.Response{ ThingId = thingId, NumOtherUsers = NumOtherUsers } );
		}

		public Task<bool> UnpairAsync(string thingId)
		{
			return Task.FromResult(true);
		}

		public async Task<bool> UnpairOthersAsync( string thingId )
		{
			// Waits three seconds, then throws a plain Exception when IsRemoveOtherUsersError is
			// set and otherwise reports success.
			await Task.Delay(3000);
			if(IsRemoveOtherUsersError)
				throw new Exception("Test");
			return true;
		}


		public Task<bool> UnregisterThingAsync( string thingType, string thingId, string proofToken, CancellationToken cancellationToken = default( CancellationToken ) )
		{
			// Returns the static flag, so false signals failure without any exception.
			return Task.FromResult( IsUnregisterAvailable );
		}

		public async Task<string> SendAgreementAsync(
			string thingType,
			string agreementTitle,
			string country,
			string deviceId,
			string locale,
			string mobileAppName,
			string timezone,
			string typeOfConsent,
			string versionOfAgreement,
			CancellationToken cancellationToken = default( CancellationToken )
		)
		{
			// Echoes typeOfConsent back as the result; no other argument is used and nothing is
			// awaited.
			return typeOfConsent;
		}

		public Task<IEnumerable<ICloudThing>> GetThingsAsync( string thingType, CancellationToken clt, bool includeInfo = true, bool includeAttributes = true, bool includeShadow = true, bool includeMetrics = true )
		{
			// Ignores thingType and the include flags and returns the whole list; Get runs before
			// the task is made, so an unavailable platform throws from the call itself rather than
			// through the returned task.
			return Task.FromResult(Get());
		}

		public Task<List<MetricItem>> GetThingMetricsAsync( string thingId, string thingType, CancellationToken clt )
		{
			// Builds one item per month for the six months before the current one, newest first;
			// an unknown thing type produces an empty list.
			var items = new List<MetricItem>();
			var date = DateTime.Now;
			var month = date.Month;
			var year = date.Year;
			for(var i =1; i <= 6; i++) {
				int currentMonth;
				int currentYear;
				// Steps back across the year boundary: in February with i = 3, month - i is -1, so
				// the month becomes 12 + 2 - 3 = 11 of the previous year.
				if ( (month - i) <= 0 ) {
					currentYear = year - 1;
					currentMonth = 12 + month-i;
				}
				else {
					currentYear = year;
					currentMonth = month - i;
				}

				var daysInMonth = DateTime.DaysInMonth( currentYear, currentMonth );
				var timeInMonth = daysInMonth * 24 * 60 * 60; // days * hours in day * minutes in hour * seconds in minute
				// Period is the year followed by the month padded to two digits, so November ends
				// in 11 and March ends in 03.
				var period = int.Parse( currentYear.ToString() + currentMonth.ToString().PadLeft(2, '0') );

				var rand = new Random();
				if ( thingType == "sky" ) {
					// Each of the first four dust levels takes 20 to 24 percent because Next
					// excludes its upper bound, so together they cover 80 to 96 percent and the
					// fifth gets the remaining 4 to 20; for a 30-day month of 2,592,000 seconds,
					// 22 percent is 570,240.
					var dustLevel1 = (int)( timeInMonth * ( rand.Next( 20, 25 ) / 100.0 ) );
					var dustLevel2 = (int)( timeInMonth * ( rand.Next( 20, 25 ) / 100.0 ) );
					var dustLevel3 = (int)( timeInMonth * ( rand.Next( 20, 25 ) / 100.0 ) );
					var dustLevel4 = (int)( timeInMonth * ( rand.Next( 20, 25 ) / 100.0 ) );
					var dustLevel5 = timeInMonth - dustLevel1 - dustLevel2 - dustLevel3 - dustLevel4;

					// Each of four motor levels takes under 25 percent, so the fifth absorbs the
					// rest and is never negative; because it is computed by subtraction, the five
					// parts sum exactly to timeInMonth despite the truncating casts.
					var motor1 = (int)( timeInMonth * ( rand.NextDouble() * 0.25 ) );
					var motor2 = (int)( timeInMonth * ( rand.NextDouble() * 0.25 ) );
					var motor3 = (int)( timeInMonth * ( rand.NextDouble() * 0.25 ) );
					var motor4 = (int)( timeInMonth * ( rand.NextDouble() * 0.25 ) );
					var motor5 = timeInMonth - motor1 - motor2 - motor3 - motor4;

					// Three modes under 33 percent each leave manual with more than about 1
					// percent of the month.
					var night = (int)( timeInMonth * ( rand.NextDouble() * 0.33 ) );
					var turbo = (int)( timeInMonth * ( rand.NextDouble() * 0.33 ) );
					var auto = (int)( timeInMonth * ( rand.NextDouble() * 0.33 ) );
					var manual = timeInMonth - night - turbo - auto;

					// DaysConnected ranges from daysInMonth - 5 to daysInMonth - 1 because Next
					// excludes its upper bound; the DistinctDays counts range from 0 to
					// daysInMonth - 1, and KwhUsed ranges from 50 to 98.
					items.Add( new MetricItem() {
						CfCleaned = rand.Next( 2500000, 2800000 ),
						DaysConnected = rand.Next( daysInMonth - 5, daysInMonth ),
						DaysInMonth = daysInMonth,
						DistinctDaysCarbonZero = rand.Next( daysInMonth ),
						DistinctDaysHepaZero = rand.Next( daysInMonth ),
						DistinctDaysPrefilterZero = rand.Next( daysInMonth ),
						Granularity = "monthly",
						KwhUsed = rand.Next( 50, 99 ),
						Period = period,
						SkyDustLevel1Total = dustLevel1,
						SkyDustLevel2Total = dustLevel2,
						SkyDustLevel3Total = dustLevel3,
						SkyDustLevel4Total = dustLevel4,
						SkyDustLevel5Total = dustLevel5,
						SkyModeAutoTotal = auto,
						SkyModeManualTotal = manual,
						SkyModeNightTotal = night,
						SkyModeTurboTotal = turbo,
						SkyMotorLevel1Total = motor1,
						SkyMotorLevel2Total = motor2,
						SkyMotorLevel3Total = motor3,
						SkyMotorLevel4Total = motor4,
						SkyMotorLevel5Total = motor5,
						ThingId = thingId
					} );
				}
				else if ( thingType == "sky-mini" ) {
					var dustLevel1 = (int)( timeInMonth * ( rand.Next( 20, 25 ) / 100.0 ) );
					var dustLevel2 = (int)( timeInMonth * ( rand.Next( 20, 25 ) / 100.0 ) );
					var dustLevel3 = (int)( timeInMonth * ( rand.Next( 20, 25 ) / 100.0 ) );
					var dustLevel4 = (int)( timeInMonth * ( rand.Next( 20, 25 ) / 100.0 ) );
					var dustLevel5 = timeInMonth - dustLevel1 - dustLevel2 - dustLevel3 - dustLevel4;

					// The mini has three motor levels: two under 50 percent each, and the third
					// takes the remainder so the total stays timeInMonth.
					var motor1 = (int)( timeInMonth * ( rand.NextDouble() * 0.5 ) );
					var motor2 = (int)( timeInMonth * ( rand.NextDouble() * 0.5 ) );
					var motor3 = timeInMonth - motor1 - motor2;

					// Night and auto each take under half the month, leaving manual as the
					// non-negative remainder.
					var night = (int)( timeInMonth * ( rand.NextDouble() * 0.5 ) );
					var auto = (int)( timeInMonth * ( rand.NextDouble() * 0.5 ) );
					var manual = timeInMonth - night - auto;

					// Mini items fill the Mini fields and a single combined filter count instead
					// of the Sky fields and the three separate filter counts.
					items.Add( new MetricItem() {
						CfCleaned = rand.Next( 2500000, 2800000 ),
						DaysConnected = rand.Next( daysInMonth - 5, daysInMonth ),
						DaysInMonth = daysInMonth,
						DistinctDaysComboZero = rand.Next( daysInMonth ),
						Granularity = "monthly",
						KwhUsed = rand.Next( 50, 99 ),
						MiniDustLevel1Total = dustLevel1,
						MiniDustLevel2Total = dustLevel2,
						MiniDustLevel3Total = dustLevel3,
						MiniDustLevel4Total = dustLevel4,
						MiniDustLevel5Total = dustLevel5,
						MiniModeAutoTotal = auto,
						MiniModeManualTotal = manual,
						MiniModeNightTotal = night,
						MiniMotorLevel1Total = motor1,
						MiniMotorLevel2Total = motor2,
						MiniMotorLevel3Total = motor3,
						Period = period,
						ThingId = thingId
					} );
				}
			}
			// The list is complete before it is returned; the method itself does no asynchronous
			// work.
			return Task.FromResult(items);
		}
	}
}
