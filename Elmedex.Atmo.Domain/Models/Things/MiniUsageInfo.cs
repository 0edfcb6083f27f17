/*
 * Shadow-state model of usage counters for the Mini unit: durations for three speeds, run, night,
 * auto and manual modes, plus a filter count. Setters go through SetProperty. Update pulls the
 * same values in bulk from a dictionary by writing the fields by ref and raising change notices
 * itself.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.Atmo.Domain.Models.Things
{
	public class MiniUsageInfo : ShadowProperty
	{
		private long _speed1Duration;
		public long Speed1Duration
		{
			get
			{
				return _speed1Duration;
			}
			set
			{
				SetProperty(ref _speed1Duration, value);
			}
		}

		private long _speed2Duration;
		public long Speed2Duration
		{
			get
			{
				return _speed2Duration;
			}
			set
			{
				SetProperty(ref _speed2Duration, value);
			}
		}

		private long _speed3Duration;
		public long Speed3Duration
		{
			get
			{
				return _speed3Duration;
			}
			set
			{
				SetProperty(ref _speed3Duration, value);
			}
		}

		/// <summary>
		/// Filled by Update from the key "hepaCount", not from a key named after this property.
		/// </summary>
		private long _filterCount;
		public long FilterCount
		{
			get
			{
				return _filterCount;
			}
			set
			{
				SetProperty(ref _filterCount, value);
			}
		}

		private long _runDuration;
		public long RunDuration
		{
			get
			{
				return _runDuration;
			}
			set
			{
				SetProperty(ref _runDuration, value);
			}
		}

		private long _nightDuration;
		public long NightDuration
		{
			get
			{
				return _nightDuration;
			}
			set
			{
				SetProperty(ref _nightDuration, value);
			}
		}

		private long _autoDuration;
		public long AutoDuration
		{
			get
			{
				return _autoDuration;
			}
			set
			{
				SetProperty(ref _autoDuration, value);
			}
		}

		private long _manualDuration;
		public long ManualDuration
		{
			get
			{
				return _manualDuration;
			}
			set
			{
				SetProperty(ref _manualDuration, value);
			}
		}

		/// <summary>
		/// Each key is checked in turn, so notices are raised in that order, mode durations first
		/// and then speeds and the filter count. Missing keys leave fields unchanged. Returns true
		/// if any key was applied. For example, a dictionary holding only "hepaCount" and
		/// "speed2Duration" updates Speed2Duration and then FilterCount, raises two notices and
		/// returns true; an empty dictionary changes nothing and returns false.
		/// </summary>
		public override bool Update(IDictionary<string, object> dict)
		{
			bool retVal = false;

			if (TryGetProperty(dict, "runDuration", ref _runDuration))
			{
				OnPropertyChanged("RunDuration");
				retVal = true;
			}

			if (TryGetProperty(dict, "nightDuration", ref _nightDuration))
			{
				OnPropertyChanged("NightDuration");
				retVal = true;
			}

			if (TryGetProperty(dict, "autoDuration", ref _autoDuration))
			{
				OnPropertyChanged("AutoDuration");
				retVal = true;
			}

			if (TryGetProperty(dict, "manualDuration", ref _manualDuration))
			{
				OnPropertyChanged("ManualDuration");
				retVal = true;
			}

			if (TryGetProperty(dict, "speed1Duration", ref _speed1Duration))
			{
				OnPropertyChanged("Speed1Duration");
				retVal = true;
			}

			if (TryGetProperty(dict, "speed2Duration", ref _speed2Duration))
			{
				OnPropertyChanged("Speed2Duration");
				retVal = true;
			}

			if (TryGetProperty(dict, "speed3Duration", ref _speed3Duration))
			{
				OnPropertyChanged("Speed3Duration");
				retVal = true;
			}

			// The device reports this count under "hepaCount", and it is stored as FilterCount.
			if (TryGetProperty(dict, "hepaCount", ref _filterCount))
			{
				OnPropertyChanged("FilterCount");
				retVal = true;
			}

			return retVal;
		}
	}
}
