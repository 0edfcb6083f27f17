/*
 * Contract for fetching typed content entries by content type, with an optional locale and a
 * public flag.
 */
using Elmedex.ConEx.Domain.Models.ContentStack;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.ContentStack
{
    public interface IContentStackService
    {
        Task<List<T>> GetEntries<T>(string contentType, bool isPublic = false) where T : ContentBlock;
        Task<List<T>> GetEntries<T>(string contentType, string locale, bool isPublic = false) where T : ContentBlock;
    }
}
