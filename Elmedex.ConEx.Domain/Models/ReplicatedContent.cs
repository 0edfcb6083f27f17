/*
 * A stored row with a Guid primary key, holding a content string for one area, content id and
 * country-language pair.
 */
using System;

namespace Elmedex.ConEx.Domain.Models
{
    public class ReplicatedContent : Elmedex.ConEx.Domain.Persistence.IEntity
    {
        public string AreaId { get; set; }
        public string ContentId { get; set; }

        public string CountryCode { get; set; }
        public string LanguageCode { get; set; }

        public string Content { get; set; }
        [SQLite.PrimaryKey]
        public Guid Id {get;set;}
    }
}
