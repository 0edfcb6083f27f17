/*
 * Persistable rule record for a survey event id, pairing an integer Rule with an integer
 * DisplayPeriod.
 */
using Elmedex.ConEx.Domain.Persistence;
using System;

namespace Elmedex.ConEx.Domain.Models.Analytics
{
    public class SurveyEventRules : IEntity
    {
        public Guid Id { get; set; }

        public int Rule { get; set; }

        public int DisplayPeriod { get; set; }

        public string EventId { get; set; }
    }
}
