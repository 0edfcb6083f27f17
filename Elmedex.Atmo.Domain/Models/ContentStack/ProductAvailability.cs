/*
 * Stored per-country row of available products. Id is the SQLite primary key, and a fresh Guid is
 * assigned at construction unless it is overwritten.
 */
using System;
using Newtonsoft.Json;
using Elmedex.ConEx.Domain.Persistence;
using Elmedex.ConEx.Domain.Models.ContentStack;
using SQLite;

namespace Elmedex.Atmo.Domain.Models.ContentStack
{
    public class ProductAvailability : IEntity
    {
        public string CountryCode { get; set; }

        public string CountryName { get; set; }

        public string AvailableProducts { get; set; }

        [PrimaryKey]
        public Guid Id { get; set; } = Guid.NewGuid();
    }
}
