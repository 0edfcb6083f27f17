/*
 * Shadow-state model of a unit's firmware update record: a last-modified string, the previous app
 * and Wi-Fi firmware versions, their update times as epoch longs, and a status. Single values
 * arrive through the setters, which go through SetProperty. Bulk updates arrive through Update,
 * which reads keyed entries from a dictionary. The two DateTime properties are worked out from the
 * stored longs on every read, so they have no backing field and raise no change notice of their
 * own.
 */
using System.Collections.Generic;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.Atmo.Domain.Models
{
	public class FirmwareUpdateInfo : ShadowProperty
	{
		private string _lastModified;
		public string LastModified
		{
			get
			{
				return _lastModified;
			}
			set
			{
				SetProperty(ref _lastModified, value);
			}
		}

		private string _previousAppFWVersion;
		public string PreviousAppFWVersion
		{
			get
			{
				return _previousAppFWVersion;
			}
			set
			{
				SetProperty(ref _previousAppFWVersion, value);
			}
		}

		private string _previousWiFiFWVersion;
		public string PreviousWiFiFWVersion
		{
			get
			{
				return _previousWiFiFWVersion;
			}
			set
			{
				SetProperty(ref _previousWiFiFWVersion, value);
			}
		}

		private long _appUpdateTime;
		public long AppUpdateTime
		{
			get
			{
				return _appUpdateTime;
			}
			set
			{
				SetProperty(ref _appUpdateTime, value);
			}
		}

		private long _wifiUpdateTime;
		public long WifiUpdateTime
		{
			get
			{
				return _wifiUpdateTime;
			}
			set
			{
				SetProperty(ref _wifiUpdateTime, value);
			}
		}

		private FirmwareUpdateStatus _status;
		public FirmwareUpdateStatus Status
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
		/// Converts the stored long with ToEpochDateTime on each read; a change to WifiUpdateTime
		/// alters this value without any notice naming WifiUpdateDate.
		/// </summary>
		public System.DateTime WifiUpdateDate
		{
			get
			{
				return WifiUpdateTime.ToEpochDateTime();
			}
		}

		public System.DateTime AppUpdateDate
		{
			get
			{
				return AppUpdateTime.ToEpochDateTime();
			}
		}

		/// <summary>
		/// Writes the backing fields directly by ref, bypassing SetProperty, so each field that
		/// TryGetProperty reports as taken raises its own notice here. Keys are camel-case and
		/// match the property names one to one; missing keys leave fields untouched. Returns true
		/// if at least one of the six keys was applied, e.g. a dictionary holding only "status"
		/// updates Status, raises one notice and returns true.
		/// </summary>
		public override bool Update(IDictionary<string, object> dict)
		{
			bool retVal = false;

			if (TryGetProperty(dict, "lastModified", ref _lastModified))
			{
				OnPropertyChanged("LastModified");
				retVal = true;
			}

			if (TryGetProperty(dict, "previousAppFWVersion", ref _previousAppFWVersion))
			{
				OnPropertyChanged("PreviousAppFWVersion");
				retVal = true;
			}

			if (TryGetProperty(dict, "previousWiFiFWVersion", ref _previousWiFiFWVersion))
			{
				OnPropertyChanged("PreviousWiFiFWVersion");
				retVal = true;
			}

			if (TryGetProperty(dict, "appUpdateTime", ref _appUpdateTime))
			{
				OnPropertyChanged("AppUpdateTime");
				retVal = true;
			}

			if (TryGetProperty(dict, "wifiUpdateTime", ref _wifiUpdateTime))
			{
				OnPropertyChanged("WifiUpdateTime");
				retVal = true;
			}

			if (TryGetProperty(dict, "status", ref _status))
			{
				OnPropertyChanged("Status");
				retVal = true;
			}

			return retVal;
		}
	}
}
