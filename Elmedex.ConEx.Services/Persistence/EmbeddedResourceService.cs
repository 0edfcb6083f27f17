/*
 * Finds an embedded resource by the end of its manifest name and returns it either as a stream or
 * as its whole text, requiring exactly one match.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Elmedex.ConEx.Services.Persistence 
{
    public class EmbeddedResourceService : IEmbeddedResourceService
    {
        public Stream GetEmbeddedResourceStream(Assembly assembly, string resourceFileName)
        {
            if (assembly == null || string.IsNullOrEmpty(resourceFileName))
            {
                throw new InvalidOperationException("Assembly and resource file name are required.");
            }
            // The suffix match ignores case, so seed.json matches App.Data.Seed.JSON; two
            // resources such as A.seed.json and B.seed.json make the name ambiguous and cause a
            // throw.
            var paths = assembly.GetManifestResourceNames().Where(x => x.EndsWith(resourceFileName, StringComparison.CurrentCultureIgnoreCase)).ToArray();
            if (!paths.Any())
            {
                throw new ResourceNotFoundException($"Resource ending with {resourceFileName} not found.");
            }
            if (paths.Count() > 1)
            {
                throw new Exception($"Multiple resources ending with {resourceFileName} found: {Environment.NewLine}{string.Join(Environment.NewLine, paths)}");
            }

            return assembly.GetManifestResourceStream(paths.Single());
        }

        public string GetEmbeddedResourceString(Assembly assembly, string resourceFileName)
        {
            if (assembly == null || string.IsNullOrEmpty(resourceFileName))
            {
                throw new InvalidOperationException("Assembly and resource file name are required.");
            }

            // Disposing the reader also closes the resource stream.
            using (var reader = new StreamReader(GetEmbeddedResourceStream(assembly, resourceFileName)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
