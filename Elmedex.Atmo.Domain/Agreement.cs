/*
 * Plain persisted record for one agreement, keyed by Id: a version, a type number, an effective
 * date kept as text, and a description.
 */
using System;
using Elmedex.ConEx.Domain.Persistence;

namespace Elmedex.Atmo.Domain
{
	public class Agreement : IEntity
	{
		public Guid Id { get; set; }
		public int AgreementVersion { get; set; }
		public string EffectiveDate { get; set; }
		public string Description { get; set; }
		public int AgreementType { get; set; }
	}
}
