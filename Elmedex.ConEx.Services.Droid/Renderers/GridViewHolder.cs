/*
 * RecyclerView view holder for a grid whose cells are Xamarin.Forms elements. The holder wraps
 * each element's native renderer view in a Container view group. Container sizes the cell by
 * measuring the Forms element at the available width with unlimited height, then lays the element
 * out at that size. A touch listener consumes all touches on the cell and reports the holder's
 * adapter position to the click delegate when the finger lifts.
 */
using System;
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidX.RecyclerView.Widget;
using View = Android.Views.View;

namespace Elmedex.ConEx.Services.Droid.Renderers
{
    public class GridViewHolder : RecyclerView.ViewHolder
    {
        readonly GridViewRenderer.OnClick _onClick;

        /// <summary>
        /// The renderer whose native view sits inside this holder's Container.
        /// </summary>
        public IVisualElementRenderer Renderer { get; private set; }

        public GridViewHolder(IVisualElementRenderer renderer, GridViewRenderer.OnClick onClick) : base(new Container(renderer))
        {
            _onClick = onClick;

            Renderer = renderer;

            // The listener is attached to the renderer's own view, not to the Container.
            renderer.View.SetOnTouchListener(new ViewHolderOnTouchListener(this, _onClick));
        }

        class ViewHolderOnTouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            readonly RecyclerView.ViewHolder _viewHolder;
            readonly GridViewRenderer.OnClick _onClick;

            public ViewHolderOnTouchListener(RecyclerView.ViewHolder viewHolder, GridViewRenderer.OnClick onClick)
            {
                _viewHolder = viewHolder;
                _onClick = onClick;
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                // AdapterPosition is NoPosition while the item is being removed or laid out again;
                // touches in that state are ignored.
                if (_viewHolder.AdapterPosition != RecyclerView.NoPosition)
                {
                    if (e.Action == MotionEventActions.Up)
                    {
                        _onClick(_viewHolder.AdapterPosition);
                    }
                }

                // Returning true consumes every event, including Down and Move, so the view's own
                // touch handling never runs.
                return true;
            }
        }

        class Container : ViewGroup
        {
            readonly IVisualElementRenderer _renderer;

            public Container(IVisualElementRenderer renderer) : base(renderer?.View?.Context)
            {
                _renderer = renderer;

                // A view taken from another parent must be detached first, because Android throws
                // when adding a view that already has a parent.
                if (_renderer.View.Parent != null)
                {
                    _renderer.View.RemoveFromParent();
                }

                AddView(_renderer.View);
            }

            protected override void OnLayout(bool changed, int l, int t, int r, int b)
            {
                // Layout is handed to the renderer, which uses the bounds set during OnMeasure.
                _renderer?.UpdateLayout();
            }

            protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
            {
                // Check if the renderer is null
                if (_renderer == null)
                {
                    SetMeasuredDimension(0, 0);
                    return;
                }

                var element = _renderer.Element;
                var context = _renderer.View.Context;

                // Width is the available pixel width converted to device-independent units, for
                // example 540 px at density 2 gives 270; height is the element's requested height
                // at that width, including margins.
                var width = context.FromPixels(GetSize(widthMeasureSpec));
                var height = element.Measure(width, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request.Height;
                // The element is placed at the origin with the measured size before the native
                // view is measured.
                Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(element, new Rectangle(0, 0, width, height));

                // Convert to pixels
                int measuredWidth = MakeMeasureSpec((int)context.ToPixels(width), MeasureSpecMode.Exactly);
                // Both sizes are converted back to pixels and marked Exactly; for example, a
                // height of 120 units at density 2 becomes 240 px.
                int measuredHeight = MakeMeasureSpec((int)context.ToPixels(height), MeasureSpecMode.Exactly);

                // Use standard code to layout the renderer
                _renderer.View.Measure(widthMeasureSpec, heightMeasureSpec);

                // Use our calculated value for the control to enable scroll
                SetMeasuredDimension(measuredWidth, measuredHeight);
            }

            private int GetSize(int measureSpec)
            {
                // The low 30 bits of an Android measure spec hold the size, and the top two bits
                // hold the mode.
                return measureSpec & 0x3FFFFFFF;
            }

            private int MakeMeasureSpec(int size, MeasureSpecMode mode)
            {
                // Adding the mode gives the same result as combining the bits, because mode values
                // use only the top two bits and sizes stay below 2^30.
                return size + (int) mode;
            }
        }
    }
}
