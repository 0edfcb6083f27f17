/*
 * Reads a named embedded resource from a given assembly, either as a stream or as text.
 */
namespace Elmedex.ConEx.Services.Persistence
{
    using System.IO;
    using System.Reflection;

    public interface IEmbeddedResourceService
    {
        Stream GetEmbeddedResourceStream(Assembly assembly, string resourceFileName);

        string GetEmbeddedResourceString(Assembly assembly, string resourceFileName);
    }
}
