/*
 * Holds one cached app release record as a persistable entity keyed by a Guid: its release id,
 * version, urgency, release date, notes, culture, party, app name and OS. RefreshDate is a
 * separate timestamp from ReleaseDate and is set independently.
 */
using System;
using Elmedex.ConEx.Domain.Persistence;

namespace Elmedex.ConEx.Domain.Models.AppUpdate
{
    public class CachedAppVersion : IEntity
    {
        public Guid Id  { get; set; }

        public Int64 ReleaseId { get; set; }

        public String Version { get; set; }

        public Urgency Urgency { get; set; }

        public DateTime ReleaseDate { get; set; }

        public String ReleaseNotes { get; set; }

        public String Culture { get; set; }

        public String PartyId { get; set; }

        public String AppName { get; set; }

        public String OS { get; set; }

        public DateTime RefreshDate { get; set; }
    }
}
