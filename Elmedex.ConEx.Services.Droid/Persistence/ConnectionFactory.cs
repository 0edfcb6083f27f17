/*
 * Builds a database file path from a name: for example, orders becomes orders.db3 inside the
 * Personal special folder.
 */
using System;
using System.IO;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.Droid.Persistence
{
    public class ConnectionFactory : IConnectionFactory
    {
        public string GetConnectionString(string dbName)
        {
            var dbFileName = $"{dbName}.db3";

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), dbFileName);

            return dbPath;
        }
    }
}
