/*
 * Three shape kinds, where Box has the implicit value 0 and so is the default.
 */
namespace Elmedex.Atmo.Views
{
    public enum ShapeType
    {
        Box,
        Circle,
        CircleIndicator
    }
}
