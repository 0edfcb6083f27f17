/*
 * Extends the entity store for ReplicatedContent with lookups of content strings by id, with
 * optional fallback text.
 */
namespace Elmedex.ConEx.Services.Persistence
{
    using ConEx.Domain.Models;

    public interface IReplicatedContentService : IPersistenceService<ReplicatedContent>
    {
        string GetStringOrDefault(string contentId, string defaultText);
        string GetString(string contentId);
        bool DoesContentExist(string contentId);
    }
}
