/*
 * Persisted registration record for one unit, linked through AtmoUnitId: the submitted and
 * registered dates, the warranty end, the assembly serial number, the shipment date and a refresh
 * time.
 */
using System;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Persistence;

namespace Elmedex.Atmo.Domain.Models.Things
{
	public class RegistrationInfo : Attachable, IEntity
	{
		public Guid Id { get; set; }
		public Guid AtmoUnitId { get; set; }

		/// <summary>
		/// Plain auto-property, unlike the dates below, which are set through SetProperty.
		/// </summary>
		public DateTime? RegistrationSubmittedDate { get; set; }

		/// <summary>
		/// Backing field for RegistrationDate; null means the registration date is not known.
		/// </summary>
		DateTime? _registeredDate;
		public DateTime? RegistrationDate
		{
			get
			{
				return _registeredDate;
			}
			set
			{
				SetProperty(ref _registeredDate, value);
			}
		}

		/// <summary>
		/// Backing field for WarrantyEndDate.
		/// </summary>
		DateTime? _warrantyExpirationDate;
		public DateTime? WarrantyEndDate
		{
			get
			{
				return _warrantyExpirationDate;
			}
			set
			{
				SetProperty(ref _warrantyExpirationDate, value);
			}
		}

		string _assemblySerialNumber;
		public string AssemblySerialNumber
		{
			get
			{
				return _assemblySerialNumber;
			}
			set
			{
				SetProperty(ref _assemblySerialNumber, value);
			}
		}

		DateTime? _shipmentDate;
		public DateTime? ShipmentDate
		{
			get
			{
				return _shipmentDate;
			}
			set
			{
				SetProperty(ref _shipmentDate, value);
			}
		}

		/// <summary>
		/// Not nullable, so it reads as DateTime.MinValue until assigned.
		/// </summary>
		public DateTime RefreshDate { get; set; }
	}
}
