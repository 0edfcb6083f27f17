/*
 * Plain data holder pairing a software version with an urgency level, a release date and a numeric
 * id.
 */
using System;

namespace Elmedex.ConEx.Domain.Models.AppUpdate
{
    public class AppVersion
    {
        public long Id { get; set; }
        public SoftwareVersion Version { get; set; }
        public Urgency Urgency { get; set; }
        public DateTime ReleaseDate { get; set; }
    }
}
