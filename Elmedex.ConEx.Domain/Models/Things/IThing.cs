/*
 * Minimal contract every thing shares: a settable name.
 */
namespace Elmedex.ConEx.Domain.Models.Things
{
    public interface IThing
    {
        string Name { get; set; }
    }
}
