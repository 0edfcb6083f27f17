using System;
using System.IO;
using System.Reflection;
using Elmedex.Atmo.Services.Persistence.Migrations;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Tests.AtmoServices
{
    // A database file of its own per test, opened through the app's session with the part's migrations.
    public class TestDatabase : IDisposable, IConnectionFactory, IFileService
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "atmo-" + Guid.NewGuid().ToString("N"));

        public SQLiteSession Open() => new SQLiteSession(_path, this, this,
            new[] { typeof(Migration_201605111020_CreateLogEntryTable).GetTypeInfo().Assembly });

        public string GetConnectionString(string dbName) => dbName;
        public void Delete(string path) => File.Delete(path);
        public void Dispose() => File.Delete(_path);
    }
}
