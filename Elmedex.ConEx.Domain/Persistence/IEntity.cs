/*
 * Persisted records are keyed by a settable Guid Id.
 */
using System;

namespace Elmedex.ConEx.Domain.Persistence
{
    public interface IEntity
    {
		Guid Id { get; set; }
    }
}
