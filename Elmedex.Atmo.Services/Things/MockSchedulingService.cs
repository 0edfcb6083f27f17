/*
 * Serves schedule lists kept in memory for two kinds of unit, standing in for a real scheduling
 * service. RetrieveSchedules picks a list by a four-character slice of the thing id, checked
 * against PartNumbers.Sky and PartNumbers.Mini. UpdateSchedulesAsync waits three seconds, then
 * replaces the list named by a unit-type string. Both methods share the two list fields, so a
 * retrieve after an update returns the list that was stored.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.Services.Scheduling;

namespace Elmedex.Atmo.Services.Things
{
	public class MockSchedulingService : ISchedulingService
	{
		private IList<Schedule> _skyMockSchedules;
		private IList<Schedule> _miniMockSchedules;
		private readonly string _skyUnitType = "sky";
		private readonly string _miniUnitType = "sky-mini";

		public MockSchedulingService()
		{
			// The sky list has five entries; the mini list holds the same first four, without the
			// TurboOn entry.
			_skyMockSchedules = new List<Schedule>()
			{
				new Schedule
				{
					Command = "AutoOn",
					Enabled = false,
					EndTime = "02:00",
					StartDays = "MTWRF",
					StartTime = "01:00"
				},
				new Schedule
				{
					Command = "AutoOn",
					Enabled = true,
					EndTime = "22:00",
					StartDays = "US",
					StartTime = "16:00"
				},
				new Schedule
				{
					Command = "NightOn",
					Enabled = true,
					EndTime = "06:00",
					StartDays = "MTWRF",
					StartTime = "20:00"
				},
				new Schedule
				{
					Command = "NightOn",
					Enabled = true,
					EndTime = "07:00",
					StartDays = "US",
					StartTime = "22:00"
				},
				new Schedule
				{
					Command = "TurboOn",
					Enabled = true,
					EndTime = "16:30",
					StartDays = "MWF",
					StartTime = "16:00"
				},
			};

			_miniMockSchedules = new List<Schedule>()
			{
				new Schedule
				{
					Command = "AutoOn",
					Enabled = false,
					EndTime = "02:00",
					StartDays = "MTWRF",
					StartTime = "01:00"
				},
				new Schedule
				{
					Command = "AutoOn",
					Enabled = true,
					EndTime = "22:00",
					StartDays = "US",
					StartTime = "16:00"
				},
				new Schedule
				{
					Command = "NightOn",
					Enabled = true,
					EndTime = "06:00",
					StartDays = "MTWRF",
					StartTime = "20:00"
				},
				new Schedule
				{
					Command = "NightOn",
					Enabled = true,
					EndTime = "07:00",
					StartDays = "US",
					StartTime = "22:00"
				},
			};
		}

		public Task<IList<Schedule>> RetrieveSchedules(string thingId)
		{
			// Characters 10 to 13 are taken, so "17153A03803676AAD" gives "3676"; an id shorter
			// than 14 characters throws ArgumentOutOfRangeException.
			string unitNumber = thingId.Substring(10,4);

			// An id whose slice matches neither part-number set completes with a null list, not an
			// empty one.
			if (PartNumbers.Sky.Contains(unitNumber))
				return Task.FromResult(_skyMockSchedules);
			else if (PartNumbers.Mini.Contains(unitNumber))
				return Task.FromResult(_miniMockSchedules);
			else return Task.FromResult<IList<Schedule>>(null);
		}

		public async Task<bool> UpdateSchedulesAsync(string thingId, string unitType, IList<Schedule> schedules, CancellationToken cancellationToken = default)
		{
			// If the token is cancelled during the wait, the delay throws and no list is replaced.
			await Task.Delay(3000, cancellationToken);

			// The comparison is exact and case-sensitive. Any other unit type leaves both lists
			// unchanged but still reports true.
			if (unitType == _skyUnitType)
			{
				// The caller's list object itself is kept, so later edits to it show up in
				// RetrieveSchedules.
				_skyMockSchedules = schedules;
			}
			else if (unitType == _miniUnitType)
			{
				_miniMockSchedules = schedules;
			}

			return true;
		}
	}
}
