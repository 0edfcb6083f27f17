/*
 * Builds a database connection string from a database name.
 */
namespace Elmedex.ConEx.Services.Persistence
{
    public interface IConnectionFactory
    {
        string GetConnectionString(string dbName);
    }
}
