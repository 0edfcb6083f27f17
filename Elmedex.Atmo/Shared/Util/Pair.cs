/*
 * Two values of one type, such as a tile's x and y or a bound's two corners.
 */
namespace Elmedex.Atmo.Shared.Util
{
    public class Pair<T>
    {
        public Pair(T first, T second)
        {
            First = first;
            Second = second;
        }

        public T First { get; }
        public T Second { get; }
    }
}
