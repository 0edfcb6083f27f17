/*
 * Declares a key-value property store: typed and serialized reads with a fallback default, async
 * writes and removal, and clearing everything.
 */
namespace Elmedex.ConEx.Services.Persistence
{
    using System.Threading.Tasks;

    public interface IPropertiesService
    {
        T GetProperty<T>(string key, T defaultValue = default(T));
        T GetSerializedProperty<T>(string key, T defaultValue = default(T));
        Task<T> SetProperty<T>(string key, T value);

        Task RemoveProperty(string key);
        Task RemoveProperties(string[] keys);
        Task Clear();
    }
}
