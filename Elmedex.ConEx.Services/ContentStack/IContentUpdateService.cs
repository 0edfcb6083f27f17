/*
 * Declares a contract to read the local content version and to check for content updates.
 */
namespace Elmedex.ConEx.Services.ContentStack
{
    using System.Threading.Tasks;

    public interface IContentUpdateService
    {
        string GetLocalContentVersion();

        Task CheckForUpdate();
    }
}
