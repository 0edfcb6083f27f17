/*
 * A persisted entity that pairs a preference type with its string value and a Guid id.
 */
using System;

namespace Elmedex.ConEx.Domain.Models
{
    public class UserPreference : Persistence.IEntity
    {
        public UserPreferenceType UserPreferenceType { get; set; }
        public string Value { get; set; }
        public Guid Id { get; set; }
    }
}
