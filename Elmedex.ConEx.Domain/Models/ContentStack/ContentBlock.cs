/*
 * Base for JSON-mapped content entries. Newtonsoft maps the snake_case fields, and two blocks
 * count as the same entry when their id, version and locale code all match.
 */
using System;
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Culture;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.ContentStack
{
    public abstract class ContentBlock
    {
        [JsonProperty("title")]
        public string Title { get; set; }
        public Locale Locale { get; set; }
        [JsonProperty("locale")]
        public string LocaleCode 
        {
            // The locale is exposed as "language-country", so language "en" and country "GB" give
            // "en-GB". With no Locale the code is null.
            get => Locale == null ? null : $"{Locale.LanguageCode}-{Locale.CountryCode}";
            set => Locale = new Locale(value);
        }
        [JsonProperty("uid")]
        public string Id { get; set; }
        [JsonProperty("created_by")]
        public string CreatedBy { get; set; }
        [JsonProperty("updated_by")]
        public string UpdatedBy { get; set; }
        [JsonProperty("created_at")]
        public DateTime CreatedAt { get; set; }
        [JsonProperty("updated_at")]
        public DateTime UpdatedAt { get; set; }
        [JsonProperty("_version")]
        public int Version { get; set; }

        [JsonProperty("tags")]
        public List<string> Tags { get; set; } = new List<string>();

        public override bool Equals(object obj)
        {
            // Locale codes compare case-insensitively, so "en-GB" matches "en-gb". Two null codes
            // also match.
            return obj is ContentBlock block && Id == block.Id && Version == block.Version && LocaleCode?.ToLower() == block.LocaleCode?.ToLower();
        }

        public override int GetHashCode()
        {
            if (Id == null)
            {
                // Without an Id, the hash mixes the version with the lowercased locale. A null
                // locale makes the XOR null, which GetValueOrDefault turns into 0.
                return (Version.GetHashCode() ^ LocaleCode?.ToLower().GetHashCode()).GetValueOrDefault();
            }

            return Id.GetHashCode();
        }
    }

    public class ContentVersion : Elmedex.ConEx.Domain.Persistence.IEntity
    {
        [SQLite.PrimaryKey]
        public Guid Id { get; set; }
        public string Version { get; set; }
        public string LanguageCode { get; set; }
        public string CountryCode { get; set; }
    }
}
