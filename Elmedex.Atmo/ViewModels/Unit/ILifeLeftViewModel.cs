/*
 * Contract exposing a single read-only LifeLeft value, held as a 64-bit long.
 */
namespace Elmedex.Atmo.ViewModels.Unit
{
    public interface ILifeLeftViewModel
    {
        long LifeLeft { get; }
    }
}
