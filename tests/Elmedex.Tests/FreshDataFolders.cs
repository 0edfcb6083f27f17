using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Elmedex.Tests
{
    /// <summary>
    /// Points the app's data (preferences, databases, the phone's files) at a new folder for each
    /// test run, so what an earlier run of the app left on this machine doesn't count as a first run.
    /// </summary>
    static class FreshDataFolders
    {
        [ModuleInitializer]
        internal static void Use()
        {
            var home = Path.Combine(Path.GetTempPath(), "elmedex-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("HOME", home);
            Directory.CreateDirectory(Path.Combine(home, "Documents")); // the personal folder, where the app keeps its databases
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
            Environment.SetEnvironmentVariable("ESSENTIALS_DATA_DIR", Path.Combine(home, "essentials"));
        }
    }
}
