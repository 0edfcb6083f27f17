/*
 * Implemented by types that publish drags through OnDrag with DragEventArgs.
 */
using System;

namespace Elmedex.ConEx.Services.Views
{
    public interface IDraggable
    {
        event EventHandler<DragEventArgs> OnDrag;
    }
}
