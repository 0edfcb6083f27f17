/*
 * Choice between Merge and Replace; Merge is zero and therefore the default.
 */
namespace Elmedex.ConEx.Domain.Models
{
    public enum UpdateMethod
    {
        Merge,
        Replace
    }
}
