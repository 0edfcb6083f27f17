/*
 * Persistable survey record for one event id and party id, storing a count, the last viewed time
 * and an ask-again flag.
 */
using Elmedex.ConEx.Domain.Persistence;
using System;

namespace Elmedex.ConEx.Domain.Models.Analytics
{
    public class SurveyEventInfo : IEntity
    {
        public Guid Id { get; set; }

        public int Count { get; set; }

        public DateTime LastViewed { get; set; }

        public bool AskAgain { get; set; }

        public string PartyId { get; set; }

        public string EventId { get; set; }
    }
}
