/*
 * Base for filter shadow state: a serial number, a status, the life left, run time and install
 * time, with the concrete type fixed by each subclass. Update reads keyed values from a dictionary
 * and routes every one through the public setters.
 */
using System;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Things;
using System.Collections.Generic;

namespace Elmedex.Atmo.Domain.Models.Things.Filters
{
	public abstract class Filter : ShadowProperty, IFilter
	{
		/// <summary>
		/// Starts as Good; Update never reads a status key, so only the Status setter changes it.
		/// </summary>
		FilterStatus _status = FilterStatus.Good;

		public abstract FilterType FilterType { get; }

		string _serialNumber;
		public string SerialNumber
		{
			get
			{
				return _serialNumber;
			}
			set
			{
				SetProperty(ref _serialNumber, value);
			}
		}

		public FilterStatus Status 
		{ 
			get
			{
				return _status;
			}
			set
			{
				SetProperty(ref _status, value);
			}
		}

		/// <summary>
		/// Starts at 100 until a reported value arrives.
		/// </summary>
		long _lifeLeft = 100;
		public virtual long LifeLeft
		{ 
			get
			{
				return _lifeLeft;
			}
			set
			{
				SetProperty(ref _lifeLeft, value);
			}
		}

		long _runTime;
		public long RunTime
		{ 
			get
			{
				return _runTime;
			}
			set
			{
				SetProperty(ref _runTime, value);
			}
		}

		DateTime _installTime;
		public virtual DateTime InstallTime
		{ 
			get
			{
				return _installTime;
			}
			set
			{
				SetProperty(ref _installTime, value);
			}
		}

		/// <summary>
		/// Unlike the other shadow models, this goes through the setters, so SetProperty runs and
		/// any override of the virtual LifeLeft or InstallTime is used. The key "runDuration" feeds
		/// RunTime, and "installTime" arrives as a long that is turned into a DateTime with
		/// ToEpochDateTime. Returns true if any of the four keys was read.
		/// </summary>
		public override bool Update(IDictionary<string, object> dict)
		{
			bool retVal = false;

			long lifeLeft;
			if (dict.TryGetProperty ("lifeLeft", out lifeLeft))
			{
				this.LifeLeft = lifeLeft;
				retVal = true;
			}

			long installTime;
			if (dict.TryGetProperty ("installTime", out installTime))
			{				
				this.InstallTime = installTime.ToEpochDateTime();
				retVal = true;
			}

			long runDuration;
			if (dict.TryGetProperty ("runDuration", out runDuration))
			{
				this.RunTime = runDuration;
				retVal = true;
			}

			string serialNumber;
			if (dict.TryGetProperty ("serialNumber", out serialNumber))
			{
				this.SerialNumber = serialNumber;
				retVal = true;
			}

			return retVal;
		}

		public override string ToString()
		{
			return string.Format("[Status={0}, LifeLeft={1}, InstallTime={2}, SerialNumber={3}, RunTime={4}]", Status, LifeLeft, InstallTime, SerialNumber, RunTime);
		}
	}
}
