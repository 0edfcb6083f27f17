/*
 * Carries a float X and Y pair, set at construction and writable later.
 */
namespace Elmedex.ConEx.Domain
{
    public class InteractionDetails
    {
        public float X { get; set; }
        public float Y { get; set; }

        public InteractionDetails(float x, float y)
        {
            X = x;
            Y = y;
        }
    }
}
