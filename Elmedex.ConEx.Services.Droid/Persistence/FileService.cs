/*
 * Deletes a file by path through File.Delete; a missing file raises no error.
 */
using System.IO;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.Droid.Persistence
{
    public class FileService : IFileService
    {
        public void Delete(string path)
        {
            File.Delete(path);
        }
    }
}
