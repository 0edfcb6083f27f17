/*
 * Contract for storing, reading and removing string values by key.
 */
namespace Elmedex.ConEx.Services.Auth
{
    public interface ISecureStorage
    {
        string GetValue(string key);
        void SetValue(string key, string value);
        void RemoveValue(string key);
    }
}
