/*
 * Contract for objects that can be asked to redraw themselves through a single method.
 */
namespace Elmedex.Atmo.Views
{
    public interface IRedrawable
    {
        void Redraw();
    }
}
