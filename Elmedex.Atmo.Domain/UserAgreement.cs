/*
 * Persisted record of a party's response to one agreement, with the date kept as text and an
 * optional time it was recorded to the cloud.
 */
using System;
using Elmedex.ConEx.Domain.Persistence;

namespace Elmedex.Atmo.Domain
{
	public class UserAgreement : IEntity
	{
		public Guid Id { get; set; }
		public string PartyId { get; set; }
		public Guid AgreementId { get; set; }
		public string Date { get; set; }
		public DateTime? DateTimeRecordedToCloud { get; set; }
		public bool AgreementAccepted { get; set; }
	}
}
