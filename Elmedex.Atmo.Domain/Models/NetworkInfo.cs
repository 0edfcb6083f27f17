/*
 * Shadow-state model of a device's network name and signal strength, refreshed in bulk by Update
 * from the keys "ssid" and "rssi".
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.Atmo.Domain.Models
{
	public class NetworkInfo : ShadowProperty
	{
		private string _ssid;
		public string Ssid
		{
			get
			{
				return _ssid;
			}
			set
			{
				SetProperty(ref _ssid, value);
			}
		}

		private long _rssi;
		public long Rssi
		{
			get
			{
				return _rssi;
			}
			set
			{
				SetProperty(ref _rssi, value);
			}
		}

		/// <summary>
		/// Fills the fields by ref and raises a notice for each one taken; returns true if either
		/// key was applied, false for a dictionary with neither.
		/// </summary>
		public override bool Update(IDictionary<string, object> dict)
		{
			bool retVal = false;

			if (TryGetProperty(dict, "ssid", ref _ssid))
			{
				OnPropertyChanged("Ssid");
				retVal = true;
			}

			if (TryGetProperty(dict, "rssi", ref _rssi))
			{
				OnPropertyChanged("Rssi");
				retVal = true;
			}

			return retVal;
		}
	}
}
