/*
 * Lets a saved-location card be reordered by dragging its DragHandle. A touch down on the handle
 * starts a platform drag-and-drop whose own shadow is a tiny empty view, hides the card, and puts
 * a bitmap copy of it (CustomShadow) in the parent's overlay; the parent's Drag events then move
 * that copy under the finger. The drag origin, parent, overlay copy and _hasDragged flag are
 * shared between these steps. A touch up before any Drag event reaches the parent counts as a
 * cancel and restores the card, while the Ended drag event removes the overlay and unhooks the
 * parent.
 */
using Elmedex.Atmo.Views;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(SavedLocationCardView), typeof(Elmedex.Atmo.Droid.Renderers.SavedLocationCardViewRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class SavedLocationCardViewRenderer : VisualElementRenderer<SavedLocationCardView>
    {
        /// <summary>
        /// Set once the handle's touch listener is attached, so later draws skip the lookup.
        /// </summary>
        bool _hasSetDragListener;

        CustomShadow _shadow;
        /// <summary>
        /// Touch point relative to the dragged view's top-left; subtracting it keeps the finger on
        /// the same spot of the copy.
        /// </summary>
        Point _dragOrigin;
        ViewGroup _dragParent;
        bool _isDragVerticallyOnly;
        /// <summary>
        /// Set by any parent Drag event; once it is true, a touch up no longer cancels the drag.
        /// </summary>
        bool _hasDragged;
        View _dragView;

        public SavedLocationCardViewRenderer(Context context) : base(context)
        {
            // View groups skip OnDraw by default, and enabling drawing is what lets OnDraw attach
            // the handle listener.
            SetWillNotDraw(false);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (_hasSetDragListener)
            {
                return;
            }

            // The handle's renderer is looked up on each draw until it exists, and the listener is
            // attached the first time it is found.
            var view = Element;

            if (view?.DragHandle == null)
            {
                return;
            }

            var renderer = Platform.GetRenderer(view.DragHandle);

            if (renderer == null)
            {
                return;
            }

            renderer.View.SetOnTouchListener(new DragTouchListener(StartDrag, CancelDrag));
            _hasSetDragListener = true;
        }

        protected void StartDrag(MotionEvent e)
        {
            // The card's parent view is dragged when there is one; otherwise this renderer is
            // dragged.
            _dragView = Parent as View ?? this;
            var viewLocation = new int[2];
            _dragView.GetLocationOnScreen(viewLocation);
            var viewX = viewLocation[0];
            var viewY = viewLocation[1];
            // For example, a touch at screen x 300 on a view starting at 250 gives an origin x of
            // 50.
            var x = (int) (e.RawX - viewX);
            var y = (int) (e.RawY - viewY);
            _dragOrigin = new Point(x, y);
            _dragParent = _dragView.Parent as ViewGroup;

            if (_dragParent != null)
            {
                _dragParent.Drag += Parent_Drag;

                _dragParent.GetLocationOnScreen(viewLocation);
                var parentX = viewLocation[0];
                var parentY = viewLocation[1];

                // Overlay coordinates are relative to the parent; for example, a view at screen y
                // 600 in a parent at 200 puts the copy at y 400.
                var shadowOrigin = new Point(viewX - parentX, viewY - parentY);

                _shadow = new CustomShadow(Context, _dragView, shadowOrigin);
                (_dragParent.Overlay as ViewGroupOverlay).Add(_shadow);

                if (_dragParent is RecyclerView recyclerView
                    && recyclerView.GetLayoutManager() is GridLayoutManager gridLayoutManager)
                {
                    // A one-column grid allows only vertical movement of the copy; otherwise the
                    // copy follows the finger on both axes.
                    _isDragVerticallyOnly = gridLayoutManager.SpanCount == 1;
                }
            }

            _hasDragged = false;

            var data = ClipData.NewPlainText("", "");
            View nullView = new FrameLayout(Context);

            // Using an empty frame like this will do the job for now
            // It will not draw the background but FYI: You also don't want to 
            // draw it, because you want to show the shadow
            nullView.Layout(1, 1, 2, 2);

            var shadow = new DragShadowBuilder(nullView);
            // StartDragAndDrop exists from API 24, and earlier versions use StartDrag. The dragged
            // view is passed as the local state.
            if ((int) Build.VERSION.SdkInt < 24)
            {
                _dragView.StartDrag(data, shadow, _dragView, 0);
            }
            else
            {
                _dragView.StartDragAndDrop(data, shadow, _dragView, 0);
            }

            // Hidden so that only the overlay copy is seen during the drag.
            _dragView.Visibility = ViewStates.Invisible;
        }

        private void EndDrag()
        {
            if (_dragParent != null)
            {
                // Unhooking and clearing the overlay ends the visual drag, and both fields are
                // reset so a second call does nothing.
                _dragParent.Drag -= Parent_Drag;
                (_dragParent.Overlay as ViewGroupOverlay)?.Clear();
                _shadow = null;
                _dragParent = null;
            }
        }

        void CancelDrag()
        {
            // A drag that already produced Drag events is finished by the Ended event instead.
            if (_hasDragged)
            {
                return;
            }

            if (_dragView != null)
            {
                if (_dragParent is RecyclerView recyclerView)
                {
                    // Has the adapter rebind this card's item so its view is refreshed after the
                    // aborted drag.
                    var position = recyclerView.GetChildAdapterPosition(_dragView);
                    recyclerView.GetAdapter().NotifyItemChanged(position);
                }

                _dragView.Visibility = ViewStates.Visible;
            }

            EndDrag();
        }

        private void Parent_Drag(object sender, DragEventArgs e)
        {
            _hasDragged = true;

            // Only Location and Ended are handled; other drag actions just mark the drag as
            // started.
            switch (e.Event.Action)
            {
                case DragAction.Location:

                    if (_shadow == null)
                    {
                        return;
                    }

                    if (!_isDragVerticallyOnly)
                    {
                        // For example, GetY 420 with an origin y of 50 places the copy's top at
                        // 370, before CustomShadow adds its own offset.
                        _shadow.SetX(e.Event.GetX() - _dragOrigin.X);
                    }

                    _shadow.SetY(e.Event.GetY() - _dragOrigin.Y);
                    break;

                case DragAction.Ended:

                    EndDrag();
                    break;
            }
        }

        /// <summary>
        /// Forwards handle touches: Down starts a drag and Up asks to cancel it.
        /// </summary>
        private class DragTouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            private readonly StartDrag _startDrag;
            private readonly CancelDrag _cancelDrag;

            public DragTouchListener(StartDrag startDrag, CancelDrag cancelDrag)
            {
                _startDrag = startDrag;
                _cancelDrag = cancelDrag;
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                if (e.Action == MotionEventActions.Down)
                {
                    _startDrag(e);
                }

                if (e.Action == MotionEventActions.Up)
                {
                    _cancelDrag();
                }

                // Returning true consumes every touch, so the handle keeps receiving events up to
                // Up.
                return true;
            }

            internal delegate void StartDrag(MotionEvent e);
            internal delegate void CancelDrag();
        }

        /// <summary>
        /// Bitmap image of the dragged view, sized with ExtraX dp of horizontal padding on each
        /// side and a smaller vertical padding, and placed in the parent's overlay.
        /// </summary>
        private class CustomShadow : View
        {
            const int ExtraX = 10;      // transparent padding on the left and right of the shadow image (in dp)

            readonly int _xOffset;      // shadow x offset based on rendering transparent insets
            readonly int _yOffset;      // shadow y offset based on rendering transparent insets
            readonly View _view;

            public CustomShadow(Context context, View view, Point origin) : base(context)
            {
                _view = view;

                var displayMetrics = Application.Context.Resources.DisplayMetrics;

                // For example, a 1000 px wide view at density 2 gives a width of 1040. The ratio
                // 1000/1040 makes extraX (int)9.6 = 9, so the height grows by 36 px.
                var width = (int) (_view.MeasuredWidth + (2 * ExtraX * displayMetrics.Density));
                var aspectRatio = (double) _view.MeasuredWidth / width;
                var extraX = (int) (ExtraX * aspectRatio);
                var height = (int) (_view.MeasuredHeight + (2 * extraX * displayMetrics.Density));

                LayoutParameters = new ViewGroup.LayoutParams(width, height);
                using (GetBitmap())
                {
                    Background = new BitmapDrawable(GetBitmap());
                }

                // Negative offsets equal to the padding (−20 and −18 px in that example), so the
                // image's top-left sits at the view's top-left minus the padding.
                _xOffset = -(int) (ExtraX * displayMetrics.Density);
                _yOffset = -(int) (extraX * displayMetrics.Density);

                var x = origin.X + _xOffset;
                var y = origin.Y + _yOffset;
                // Views in an overlay are not laid out by the parent, so their size and position
                // are set explicitly here.
                Measure(MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly),
                    MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
                Layout(x, y, x + width, y + height);
            }

            Bitmap GetBitmap()
            {
                // Lays the view out at its measured size at the origin so the drawing cache covers
                // the whole view before it is read.
                _view.DrawingCacheEnabled = true;
                _view.Layout(0, 0, _view.MeasuredWidth, _view.MeasuredHeight);
                _view.BuildDrawingCache(true);

                var bitmap = Bitmap.CreateBitmap(_view.DrawingCache);
                _view.DrawingCacheEnabled = false;

                return bitmap;
            }

            public override void SetY(float y)
            {
                // Callers pass the card's top edge, and the padding offset is added so the image
                // stays aligned with it.
                base.SetY(y + _yOffset);
            }

            public override void SetX(float x)
            {
                base.SetX(x + _xOffset);
            }
        }
    }
}
