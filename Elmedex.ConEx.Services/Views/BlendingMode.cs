/*
 * Enumerates two blending modes, Normal and Multiply, where Normal has value zero.
 */
namespace Elmedex.ConEx.Services.Views
{
    public enum BlendingMode
    {
        Normal,
        Multiply
    }
}
