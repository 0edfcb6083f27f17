/*
 * Observable model of one unit: its list position, location, serial number, optional Bluetooth id,
 * cloud id, last connection time, party id and coordinates. Every setter goes through SetProperty
 * from the Thing base. Unlike the shadow-property models, it has no bulk Update, so every change
 * arrives one property at a time.
 */
using System;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.Atmo.Domain.Models.Things
{
	public class AtmoUnit : Thing
	{
		private int _listIndex;
		public int ListIndex
		{ 
			get 
			{ 
				return _listIndex; 
			}
			set 
			{ 
				SetProperty(ref _listIndex, value); 
			} 
		}

		private Location _location;
		public Location Location
		{ 
			get 
			{ 
				return _location; 
			}
			set 
			{ 
				SetProperty(ref _location, value);
			} 
		}

		private string _serialNumber;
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

		/// <summary>
		/// Nullable, so a unit with no known Bluetooth identity holds null rather than an empty
		/// Guid.
		/// </summary>
		private Guid? _bluetoothId;
		public Guid? BluetoothId
		{
			get 
			{ 
				return _bluetoothId;
			}
			set 
			{    
				SetProperty(ref _bluetoothId, value);
			}
		}

		private string _cloudId;
		public string CloudId
		{
			get 
			{ 
				return _cloudId; 
			}
			set 
			{ 
				SetProperty(ref _cloudId, value); 
			} 
		}
		
		/// <summary>
		/// Holds DateTime.MinValue until the setter is first called.
		/// </summary>
		private DateTime _lastConnected;
		public DateTime LastConnected
		{
			get 
			{ 
				return _lastConnected; 
			}
			set 
			{ 
				SetProperty(ref _lastConnected, value); 
			} 
		}	

		private string _partyId;
		public string PartyId
		{
			get
			{
				return _partyId;
			}
			set
			{
				SetProperty(ref _partyId, value);
			}
		}

		/// <summary>
		/// Latitude and Longitude are separate doubles beside Location, and nothing here keeps them
		/// in step with it.
		/// </summary>
		private double _latitude;
		public double Latitude
		{
			get
			{
				return _latitude;
			}
			set
			{
				SetProperty(ref _latitude, value);
			}
		}

		private double _longitude;
		public double Longitude
		{
			get
			{
				return _longitude;
			}
			set
			{
				SetProperty(ref _longitude, value);
			}
		}
	}
}
