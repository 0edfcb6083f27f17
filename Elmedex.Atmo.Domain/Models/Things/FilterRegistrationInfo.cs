/*
 * Persisted registration record for one filter, linked to its unit through AtmoUnitId.
 */
using System;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Persistence;

namespace Elmedex.Atmo.Domain.Models.Things
{
	public class FilterRegistrationInfo : Attachable, IEntity 
	{
		public Guid Id { get; set; }
		public Guid AtmoUnitId { get; set; }

		/// <summary>
		/// Only FilterSerialNumber goes through SetProperty; the other properties are plain
		/// auto-properties with no such call.
		/// </summary>
		string _filterSerialNumber;
		public string FilterSerialNumber 
		{ 
			get
			{
				return _filterSerialNumber;
			}
			set
			{
				SetProperty(ref _filterSerialNumber, value);
			}
		}

		public FilterType FilterType { get; set; }
		public bool Registered { get; set; }
		public DateTime RegistrationDate { get; set; }
		public bool Registerable { get; set; }
	}
}
