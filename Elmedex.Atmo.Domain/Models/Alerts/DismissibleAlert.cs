/*
 * Stored record of an alert type shown for a unit and party, with the time it was shown.
 */
using System;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Persistence;

namespace Elmedex.Atmo.Domain.Models.Alerts
{
    public class DismissibleAlert : IEntity
    {
        public Guid Id { get; set; }
        public Guid AtmoUnitId { get; set; }
        public AlertType Type { get; set; }
        public DateTime DateShown { get; set; }
        public string PartyId { get; set; }
    }
}
