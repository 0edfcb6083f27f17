/*
 * Lets the user drag an AtmoUnitCardView by its drag handle on Android. A touch going down on the
 * handle's native view calls StartDrag. StartDrag hides the card or its parent view, puts a bitmap
 * copy of it in the parent ViewGroup's overlay, and starts a platform drag with a near-empty
 * shadow, so the visible copy is the overlay view that the parent's Drag events move. A touch up
 * with no drag event undoes this through CancelDrag, while a drag Ended event from the parent
 * clears the overlay through EndDrag. The fields hold the state of the one drag in progress and
 * are shared by these handlers.
 */
using AndroidX.RecyclerView.Widget;
using Elmedex.Atmo.Droid.Renderers;
using Elmedex.Atmo.Views.Unit;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

[assembly: ExportRenderer(typeof(AtmoUnitCardView), typeof(AtmoUnitCardViewRenderer))]
namespace Elmedex.Atmo.Droid.Renderers
{
    public class AtmoUnitCardViewRenderer : VisualElementRenderer<AtmoUnitCardView>
    {
        /// <summary>
        /// Set once the handle's touch listener is attached, so OnDraw installs it only one time.
        /// </summary>
        private bool _hasSetDragListener;
        private CustomShadow _shadow;
        /// <summary>
        /// Touch point relative to the dragged view's top-left corner, used to keep the copy under
        /// the finger at the same offset.
        /// </summary>
        private Android.Graphics.Point _dragOrigin;
        private ViewGroup _dragParent;
        /// <summary>
        /// True when the parent is a single-column grid RecyclerView; the copy then follows
        /// vertical movement only.
        /// </summary>
        private bool _isDragVerticallyOnly;
        /// <summary>
        /// Set by the first drag event from the parent; CancelDrag uses it to decide whether
        /// cleanup is left to that event.
        /// </summary>
        private bool _hasDragged;
        private AView _dragView;

        public AtmoUnitCardViewRenderer(Context context) : base(context)
        {
            // Without this a ViewGroup skips OnDraw, and the drag listener would never be
            // attached.
            SetWillNotDraw(false);
        }

        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            base.OnDraw(canvas);

            // setting a drag listener needs to occur after the view has been rendered
            if (!_hasSetDragListener)
            {
                var view = Element;
                if (view != null && view.DragHandle != null)
                {
                    // The handle's renderer may not exist yet on early draws, so the check repeats
                    // on each draw until it does.
                    var dragHandleRenderer = Platform.GetRenderer(view.DragHandle);
                    if (dragHandleRenderer != null)
                    {
                        dragHandleRenderer.View.SetOnTouchListener(new DragTouchListener(StartDrag, CancelDrag));
                        _hasSetDragListener = true;
                    }
                }
            }
        }

        protected void StartDrag(MotionEvent e)
        {
            // Drags the parent native view when there is one, since the renderer may sit inside a
            // container; otherwise it drags the renderer itself.
            _dragView = (Parent as AView) ?? (AView)this;

            var location = new int[2];
            _dragView.GetLocationOnScreen(location);
            var viewScreenX = location[0];
            var viewScreenY = location[1];

            // Raw coordinates are screen-based, so subtracting the view's screen position gives
            // the touch offset inside the view; for example, a touch at x 500 on a view starting
            // at x 420 gives 80.
            var touchX = (int)(e.RawX - viewScreenX);
            var touchY = (int)(e.RawY - viewScreenY);

            _dragOrigin = new Android.Graphics.Point(touchX, touchY);

            _dragParent = _dragView.Parent as ViewGroup;
            if (_dragParent != null)
            {
                // Drag events are taken from the parent, because that is where the copy moves.
                _dragParent.Drag += Parent_Drag;

                _dragParent.GetLocationOnScreen(location);
                var parentScreenX = location[0];
                var parentScreenY = location[1];

                // Position of the dragged view inside the parent, where the copy is first placed.
                var originRelativeToParent = new Android.Graphics.Point(viewScreenX - parentScreenX, viewScreenY - parentScreenY);

                _shadow = new CustomShadow(Context, _dragView, originRelativeToParent);
                (_dragParent.Overlay as ViewGroupOverlay).Add(_shadow);

                if (_dragParent is RecyclerView recyclerView && recyclerView.GetLayoutManager() is GridLayoutManager gridLayout)
                {
                    // A span count of 1 means a single column, so horizontal movement is ignored.
                    _isDragVerticallyOnly = gridLayout.SpanCount == 1;
                }
            }

            _hasDragged = false;
            // The drag carries no data; the empty clip only satisfies the platform call.
            var data = ClipData.NewPlainText("", "");

            // A 1x1 empty view laid out as the system drag shadow, so the system draws nothing
            // visible and the overlay copy stands in for it.
            AView dragShadow = new FrameLayout(Context);
            dragShadow.Layout(1, 1, 2, 2);
            var shadowBuilder = new DragShadowBuilder(dragShadow);

#pragma warning disable XA0011
            // StartDragAndDrop exists from API 24 on, and older versions use StartDrag; the
            // dragged view is passed as the local state.
            if ((int)Build.VERSION.SdkInt < 24)
            {
                _dragView.StartDrag(data, shadowBuilder, _dragView, 0);
            }
            else
            {
                _dragView.StartDragAndDrop(data, shadowBuilder, _dragView, 0);
            }
#pragma warning restore XA0011

            // Hidden once the drag has started, so only the overlay copy shows.
            _dragView.Visibility = ViewStates.Invisible;
        }


        private void EndDrag()
        {
            // Does nothing when no parent was found, because then neither an overlay nor a
            // subscription exists.
            if (_dragParent != null)
            {
                _dragParent.Drag -= Parent_Drag;
                var overlay = _dragParent.Overlay as ViewGroupOverlay;
                if (overlay != null)
                {
                    // Clear removes every view in the parent's overlay, the copy included.
                    overlay.Clear();
                }
                _shadow = null;
                _dragParent = null;
            }
        }

        private void CancelDrag()
        {
            if (!_hasDragged)
            {
                // Restore the view's visibility if the "drop" was cancelled without us ever registering a DragEvent from the parent
                // If the user moved their touch (and us) inside the parent view, we'll let that event clean up instead
                if (_dragView != null)
                {
                    if (_dragParent is RecyclerView recyclerView)
                    {
                        // For a RecyclerView, the adapter is told to rebind the item at the
                        // dragged view's position.
                        int index = recyclerView.GetChildAdapterPosition(_dragView);
                        recyclerView.GetAdapter().NotifyItemChanged(index);
                    }
                    _dragView.Visibility = ViewStates.Visible;
                }
                EndDrag();
            }
        }

        void Parent_Drag(object sender, DragEventArgs e)
        {
            _hasDragged = true;
            switch (e.Event.Action)
            {
                // Location events give the finger position inside the parent; subtracting the
                // touch offset moves the copy so the finger keeps its place on it.
                case DragAction.Location:
                    if (_shadow == null)
                    {
                        break;
                    }
                    if (!_isDragVerticallyOnly)
                    {
                        _shadow.SetX(e.Event.GetX() - _dragOrigin.X);
                    }
                    _shadow.SetY(e.Event.GetY() - _dragOrigin.Y);
                    break;
                // Ended only unsubscribes and clears the overlay here.
                case DragAction.Ended:
                    EndDrag();
                    break;
            }
        }

        class DragTouchListener : Java.Lang.Object, AView.IOnTouchListener
        {
            public delegate void StartDrag(MotionEvent e);
            public delegate void CancelDrag();

            readonly StartDrag _startDrag;
            readonly CancelDrag _cancelDrag;

            public DragTouchListener(StartDrag startDrag, CancelDrag cancelDrag)
            {
                _startDrag = startDrag;
                _cancelDrag = cancelDrag;
            }

            /// <summary>
            /// Down starts a drag and Up cancels it; returning true claims the gesture so its later
            /// events come to this listener.
            /// </summary>
            public bool OnTouch(AView v, MotionEvent e)
            {
                if (e.Action == MotionEventActions.Down)
                {
                    _startDrag(e);
                }
                else if (e.Action == MotionEventActions.Up)
                {
                    _cancelDrag();
                }
                return true;
            }
        }

        class CustomShadow : AView
        {
            /// <summary>
            /// Extra margin in dp added on each side of the copy's width.
            /// </summary>
            const int ExtraX = 10;

            readonly int _xOffset;
            readonly int _yOffset;
            readonly AView _view;

            public CustomShadow(Context context, Android.Views.View view, Android.Graphics.Point origin) : base(context)
            {
                _view = view;
                var metrics = Android.App.Application.Context.Resources.DisplayMetrics;
                // Width grows by ExtraX dp on each side, and height grows by a margin scaled by
                // the view's share of the new width; for example, a 300 px view at density 2 gives
                // width 340, ratio 0.88, extraY 8, and 32 px more height.
                var width = (int)(_view.MeasuredWidth + 2 * ExtraX * metrics.Density);
                var ratio = (double)_view.MeasuredWidth / width;
                var extraY = (int)(ExtraX * ratio);
                var height = (int)(_view.MeasuredHeight + (2 * extraY) * metrics.Density);

                LayoutParameters = new ViewGroup.LayoutParams(width, height);

                // set shadow background
                using (GetBitmap())
                {
                    // The background is a copy of the view's drawing cache, which BitmapDrawable
                    // stretches over the larger copy view.
                    Background = new BitmapDrawable(GetBitmap());
                }

                // Negative offsets shift the copy up and left by the margins, so it stays centered
                // over the original view's position.
                _xOffset = -(int)(ExtraX * metrics.Density);
                _yOffset = -(int)(extraY * metrics.Density);

                var shadowX = origin.X + _xOffset;
                var shadowY = origin.Y + _yOffset;

                // Measured and laid out by hand, because views in an overlay are not laid out by
                // the parent.
                Measure(
                    MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly),
                    MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));

                Layout(shadowX, shadowY, shadowX + width, shadowY + height);
            }

            Android.Graphics.Bitmap GetBitmap()
            {
                // Lays the view out at its measured size at the origin so the drawing cache
                // captures all of it before the copy is made.
                _view.DrawingCacheEnabled = true;
                _view.Layout(0, 0, _view.MeasuredWidth, _view.MeasuredHeight);
                _view.BuildDrawingCache(true);
                var bitmap = Android.Graphics.Bitmap.CreateBitmap(_view.DrawingCache);
                _view.DrawingCacheEnabled = false;

                return bitmap;
            }

            /// <summary>
            /// SetX and SetY add the margin offsets, so callers can pass the position the original
            /// view would have.
            /// </summary>
            public override void SetY(float y)
            {
                base.SetY(y + _yOffset);
            }

            public override void SetX(float x)
            {
                base.SetX(x + _xOffset);
            }
        }
    }
}
