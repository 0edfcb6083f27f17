/*
 * Migration that reloads three reference tables from text files embedded in the services assembly.
 * For each table named in Up, it deletes all existing rows. It then runs each non-blank line of
 * the resource named after the table, with a .txt suffix, as one SQL statement. The tables are
 * reloaded one after another in the order listed in Up.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(202109211644, "Content Data 202109211644")]
    public class Migration_Content_Data : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            var asm = Assembly.Load(new AssemblyName("Elmedex.Atmo.Services"));

            InsertContent(asm, connection, "ValidAuthenticationLanguageCode");
            InsertContent(asm, connection, "replicatedcontent");
            InsertContent(asm, connection, "supportedculture");
        }

        void InsertContent(Assembly assembly, SQLiteConnection connection, string tableName)
        {
            // Rows are wiped before the file is replayed, so running the migration again does not
            // leave duplicate content.
            connection.Execute($"delete from {tableName};");

            using (var stream = GetEmbeddedResourceStream(assembly, tableName + ".txt"))
            using (var reader = new StreamReader(stream))
            {
                // Peek returns -1 at end of stream, so the loop reads one line per pass until the
                // file is exhausted.
                while (reader.Peek() >= 0)
                {
                    var query = reader.ReadLine();
                    if (string.IsNullOrWhiteSpace(query))
                        continue;

                    // Each line is used as a format string: {0} becomes a new Guid, a different
                    // one per line, so any literal brace in the SQL must be written doubled.
                    connection.Execute(string.Format(query, Guid.NewGuid()));
                }
            }
        }

        Stream GetEmbeddedResourceStream(Assembly assembly, string resourceFileName)
        {
            if (assembly == null || string.IsNullOrEmpty(resourceFileName))
            {
                throw new InvalidOperationException("Assembly and resource file name are required.");
            }

            // Matches by case-insensitive suffix instead of full resource name. A file such as
            // replicatedcontent.txt must match exactly one resource, or one of the two exceptions
            // below is thrown.
            var resourceNames = assembly.GetManifestResourceNames().Where(x => x.EndsWith(resourceFileName, StringComparison.CurrentCultureIgnoreCase)).ToArray();
            if (!resourceNames.Any())
            {
                throw new Exception($"Resource ending with {resourceFileName} not found.");
            }

            if (resourceNames.Count() > 1)
            {
                throw new Exception($"Multiple resources ending with {resourceFileName} found: {Environment.NewLine}{string.Join(Environment.NewLine, resourceNames)}");
            }

            return assembly.GetManifestResourceStream(resourceNames.Single());
        }
    }
}
