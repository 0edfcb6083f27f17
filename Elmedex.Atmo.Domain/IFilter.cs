/*
 * A filter with a remaining-life count, stored as a long that can be read and written.
 */
namespace Elmedex.Atmo.Domain
{
    public interface IFilter
    {
        long LifeLeft { get; set; }
    }
}
