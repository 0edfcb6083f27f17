/*
 * Declares deleting a file at a given path.
 */
namespace Elmedex.ConEx.Services.Persistence
{
    public interface IFileService
    {
        void Delete(string path);
    }
}
