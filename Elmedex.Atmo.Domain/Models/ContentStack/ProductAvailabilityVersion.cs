/*
 * Stored availability version number, keyed by a Guid primary key.
 */
using System;
using Elmedex.ConEx.Domain.Persistence;
using SQLite;

namespace Elmedex.Atmo.Domain.Models.ContentStack
{
    public class ProductAvailabilityVersion : IEntity
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        public int VersionNumber { get; set; }
    }
}
