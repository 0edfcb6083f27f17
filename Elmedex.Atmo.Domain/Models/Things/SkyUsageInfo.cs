/*
 * Shadow-state model of usage counters for the Sky unit: durations for five fan speeds and for
 * run, night, turbo, auto and manual modes, plus separate counts for the prefilter, HEPA and
 * carbon filters. The setters go through SetProperty. Update takes the same values in bulk from a
 * device dictionary: it writes the fields by ref and raises the matching change notice for each
 * one accepted. Properties whose key is absent keep their previous value.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.Atmo.Domain.Models.Things
{
	public class SkyUsageInfo : ShadowProperty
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

		private long _speed4Duration;
		public long Speed4Duration
		{
			get
			{
				return _speed4Duration;
			}
			set
			{
				SetProperty(ref _speed4Duration, value);
			}
		}

		private long _speed5Duration;
		public long Speed5Duration
		{
			get
			{
				return _speed5Duration;
			}
			set
			{
				SetProperty(ref _speed5Duration, value);
			}
		}

		private long _prefilterCount;
		public long PrefilterCount
		{
			get
			{
				return _prefilterCount;
			}
			set
			{
				SetProperty(ref _prefilterCount, value);
			}
		}

		private long _hepaFilterCount;
		public long HepaFilterCount
		{
			get
			{
				return _hepaFilterCount;
			}
			set
			{
				SetProperty(ref _hepaFilterCount, value);
			}
		}

		private long _carbonFilterCount;
		public long CarbonFilterCount
		{
			get
			{
				return _carbonFilterCount;
			}
			set
			{
				SetProperty(ref _carbonFilterCount, value);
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

		private long _turboDuration;
		public long TurboDuration
		{
			get
			{
				return _turboDuration;
			}
			set
			{
				SetProperty(ref _turboDuration, value);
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
		/// Checks the keys in a fixed order, mode durations first, then the speeds, then the filter
		/// counts, so notices arrive in that order. Three keys differ from the property names:
		/// "prefilterCount" matches, but "hepaCount" feeds HepaFilterCount and "carbonCount" feeds
		/// CarbonFilterCount. Returns true if any key was applied. For example, a dictionary
		/// holding "turboDuration" and "carbonCount" updates TurboDuration and then
		/// CarbonFilterCount, raises two notices and returns true. An empty dictionary returns
		/// false and changes nothing.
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

			if (TryGetProperty(dict, "turboDuration", ref _turboDuration))
			{
				OnPropertyChanged("TurboDuration");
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

			if (TryGetProperty(dict, "speed4Duration", ref _speed4Duration))
			{
				OnPropertyChanged("Speed4Duration");
				retVal = true;
			}

			if (TryGetProperty(dict, "speed5Duration", ref _speed5Duration))
			{
				OnPropertyChanged("Speed5Duration");
				retVal = true;
			}

			if (TryGetProperty(dict, "prefilterCount", ref _prefilterCount))
			{
				OnPropertyChanged("PrefilterCount");
				retVal = true;
			}

			// The key is "hepaCount", the same one MiniUsageInfo reads into FilterCount.
			if (TryGetProperty(dict, "hepaCount", ref _hepaFilterCount))
			{
				OnPropertyChanged("HepaFilterCount");
				retVal = true;
			}

			if (TryGetProperty(dict, "carbonCount", ref _carbonFilterCount))
			{
				OnPropertyChanged("CarbonFilterCount");
				retVal = true;
			}

			return retVal;
		}
	}
}
