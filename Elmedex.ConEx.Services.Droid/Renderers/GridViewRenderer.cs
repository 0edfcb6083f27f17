/*
 * Renders the shared GridView as a pull-to-refresh SwipeRefreshLayout that wraps a RecyclerView
 * with a GridLayoutManager, the GridViewAdapter and the spacing decoration. It subscribes to the
 * element's property changes, to ItemsSource when that raises collection change notifications, and
 * to the refresh command's CanExecuteChanged, Started and Completed events. The same subscriptions
 * are removed for an old element or on dispose. Dragging a cell reorders the list by removing the
 * dragged model from ItemsSource and inserting it again. Entering editing mode hides the header
 * and footer and turns off pull-to-refresh.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Java.Lang.Reflect;
using Elmedex.ConEx.Services.Droid;
using Elmedex.ConEx.Services.Droid.Renderers;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using GridView = Elmedex.ConEx.Services.Views.GridView;
using PopupMenu = Android.Widget.PopupMenu;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;
using PropertyChangingEventArgs = Xamarin.Forms.PropertyChangingEventArgs;

[assembly: ExportRenderer(typeof(GridView), typeof(GridViewRenderer))]
namespace Elmedex.ConEx.Services.Droid.Renderers
{
    public class GridViewRenderer : ViewRenderer<GridView, SwipeRefreshLayout>
    {
        private readonly Android.Content.Context _context;
        private GridViewAdapter _adapter;

        /// <summary>
        /// Adapter position where the current drag began; -1 when the dragged view was not found in
        /// the adapter.
        /// </summary>
        private int _currentPosition;
        /// <summary>
        /// Adapter position under the pointer at the last processed drag location; reset to -1
        /// after a drag ends on a cell.
        /// </summary>
        private int _newPosition;

        /// <summary>
        /// Model being dragged; the adapter compares items against it through IsMovingObject to
        /// hide that item's cell.
        /// </summary>
        private object _modelToMove;
        private IVisualElementRenderer _footerRenderer;
        /// <summary>
        /// Kept apart from the adapter so they can be handed back to it when editing ends.
        /// </summary>
        private IVisualElementRenderer _headerRenderer;

        private RecyclerView _recylcerView;
        private GridViewSpacingDecoration _spacingDecoration;

        /// <summary>
        /// Minimum time between two processed drag location events, derived from the item
        /// animator's durations.
        /// </summary>
        private long _dragLocationDebounceMilliseconds;
        private DateTime _lastEventTime;
        /// <summary>
        /// Last position seen under the pointer, compared with the next one so an item is only
        /// moved when the pointer reaches a different cell.
        /// </summary>
        private int _previousPosition;

        public GridViewRenderer(Android.Content.Context context) : base(context)
        {
            _context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<GridView> e)
        {
            base.OnElementChanged(e);

            // The old element is unbound first so its property, collection and command events stop
            // reaching this renderer.
            if (e.OldElement != null)
            {
                Unbind(e.OldElement);
            }

            if (e.NewElement != null)
            {
                var displayMetrics = Android.App.Application.Context.Resources.DisplayMetrics;
                int ConvertDpToPx(double x) => (int) (x * displayMetrics.Density);

                _recylcerView = new RecyclerView(Context);
                _recylcerView.Drag += RecyclerView_Drag;

                // Columns is read once here; GetSpanSize makes the header and footer span all of
                // them.
                GridLayoutManager grandLayoutManager = new GridLayoutManager(Context, Element.Columns);
                grandLayoutManager.SetSpanSizeLookup(new GridViewSpanSizeLookup(GetSpanSize));
                _recylcerView.SetLayoutManager(grandLayoutManager);
                _recylcerView.LayoutParameters =
                    new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent);

                //Space decoarator
                _spacingDecoration =
                    new GridViewSpacingDecoration(Element, position => position == 0 && _adapter.HeaderRenderer != null);
                // The header predicate given above reads _adapter only when layout calls it, which
                // happens after the adapter is created below.
                _recylcerView.AddItemDecoration(_spacingDecoration);

                if (Element.Header != null)
                {
                    _headerRenderer = Platform.CreateRendererWithContext(Element.Header, Context);
                }

                if (Element.Footer != null)
                {
                    _footerRenderer = Platform.CreateRendererWithContext(Element.Footer, Context);
                }

                // Items are not assigned here; AdapterBind supplies ItemsSource once the layout is
                // attached to the window.
                _adapter = new GridViewAdapter(_context, Element.ItemTemplate, OnItemClick, IsMovingObject)
                {
                    ItemHeight = Element.ItemHeight,
                    HeaderRenderer = _headerRenderer,
                    FooterRenderer = _footerRenderer
                };

                _recylcerView.SetAdapter(_adapter);

                var itemAnimator = _recylcerView.GetItemAnimator();
                // Example: if add and remove animations last 120 ms each, location events are
                // acted on at most every 480 ms, which gives each move time to animate.
                _dragLocationDebounceMilliseconds = 2 * (itemAnimator.AddDuration + itemAnimator.RemoveDuration);

                var layout = new SwipeRefreshLayout(Context);
                layout.Refresh += Layout_Refresh;
                layout.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.MatchParent);
                layout.AddView(_recylcerView);

                // Without a RefreshColor set, the layout keeps its default spinner colors.
                if (Element.RefreshColor != default(Color))
                {
                    layout.SetColorSchemeColors(new int[] {Element.RefreshColor.ToAndroid()});
                }

                if (Element.RefreshImage != null)
                {
                    // Java reflection reaches the ImageView kept in a private field of
                    // SwipeRefreshLayout so its image can be replaced; if any step throws, the
                    // empty catch leaves the default spinner in place.
                    try
                    {
                        var defField = Java.Lang.Class.FromType(typeof(SwipeRefreshLayout))
                            .GetDeclaredField("mCircleView");
                        defField.Accessible = true;
                        var imageView = (Android.Widget.ImageView) defField.Get(layout);
                        var drawable = ResourceManager.GetDrawable(_context, Element.RefreshImage.File);
                        // Turns the RefreshImage through a full circle and starts itself on first
                        // draw.
                        var to360RotateDrawable = new SwipeToRefreshDrawable
                        {
                            Drawable = drawable,
                            FromDegrees = 0,
                            ToDegrees = 360
                        };
                        imageView.SetImageDrawable(to360RotateDrawable);
                        imageView.SetScaleType(Android.Widget.ImageView.ScaleType.Center);
                    }
                    catch
                    {
                    }
                }

                Bind(Element);

                SetNativeControl(layout);

                // One-shot handler: it removes itself, gives the adapter ItemsSource, then posts
                // one more refresh to the main thread.
                void AdapterBind(object sender, View.ViewAttachedToWindowEventArgs e2)
                {
                    Control.ViewAttachedToWindow -= AdapterBind;
                    _adapter.Items = Element.ItemsSource;

                    Device.BeginInvokeOnMainThread(() => _adapter.NotifyDataSetChanged());
                }

                Control.ViewAttachedToWindow += AdapterBind;

                // The pull-to-refresh gesture is only active while CanRefresh is true, because a
                // disabled SwipeRefreshLayout does not start a refresh.
                Control.Enabled = Element.CanRefresh;
            }
        }

        /// <summary>
        /// Converts an adapter position to an ItemsSource index. Example: with a header, a tap at
        /// position 3 selects item 2.
        /// </summary>
        private void OnItemClick(int position)
        {
            if (_adapter.HeaderRenderer != null)
            {
                position--;
            }

            var item = Element.ItemsSource[position];
            Element.InvokeItemSelectedEvent(this, new SelectedItemChangedEventArgs(item, position));
        }

        /// <summary>
        /// Rotating drawable that animates its own level once drawn and spins the image until Stop
        /// is called.
        /// </summary>
        private class SwipeToRefreshDrawable : Android.Graphics.Drawables.RotateDrawable,
            Android.Graphics.Drawables.IAnimatable
        {
            private Android.Animation.ValueAnimator _animator;

            /// <summary>
            /// Starting from Draw means the spin begins the first time the layout shows the image;
            /// IsRunning keeps later draws from creating more animators.
            /// </summary>
            public override void Draw(Android.Graphics.Canvas canvas)
            {
                base.Draw(canvas);

                if (!IsRunning)
                {
                    Start();
                }
            }

            public bool IsRunning { get; private set; }

            public void Start()
            {
                if (IsRunning)
                {
                    return;
                }

                IsRunning = true;
                // Drawable levels run from 0 to 10000, which RotateDrawable maps onto FromDegrees
                // to ToDegrees, so this gives one full turn every 1000 ms, linear and repeated
                // forever.
                _animator = Android.Animation.ObjectAnimator.OfInt(this, "Level", 0, 10000);
                _animator.SetDuration(1000);
                _animator.SetInterpolator(new Android.Views.Animations.LinearInterpolator());
                _animator.RepeatCount = Android.Animation.ValueAnimator.Infinite;
                _animator.Start();
            }

            /// <summary>
            /// Cancels and releases the animator; a later Draw starts a new one.
            /// </summary>
            public void Stop()
            {
                if (!IsRunning)
                {
                    return;
                }

                IsRunning = false;
                _animator.Cancel();
                _animator.Dispose();
                _animator = null;
            }
        }

        public delegate void OnClick(int position);

        /// <summary>
        /// Mirror of Bind below: removes every handler Bind adds, including those on the element's
        /// refresh command.
        /// </summary>
        private void Unbind(GridView oldElement)
        {
            if (oldElement == null)
            {
                return;
            }

            oldElement.PropertyChanging -= ElementPropertyChanging;
            oldElement.PropertyChanged -= ElementPropertyChanged;

            if (oldElement.ItemsSource is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= DataCollectionChanged;
            }

            Unbind(oldElement.RefreshCommand);
        }

        private void Bind(GridView newElement)
        {
            if (newElement == null)
            {
                return;
            }

            newElement.PropertyChanging += ElementPropertyChanging;
            newElement.PropertyChanged += ElementPropertyChanged;

            if (newElement.ItemsSource is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += DataCollectionChanged;
            }

            Bind(newElement.RefreshCommand);
        }

        private void ElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == GridView.PaddingProperty.PropertyName)
            {
                _recylcerView.InvalidateItemDecorations();
            }

            // A new ItemsSource replaces the adapter's list and gets the collection handler; the
            // old list was already unsubscribed in ElementPropertyChanging before the value
            // changed.
            if (e.PropertyName == GridView.ItemsSourceProperty.PropertyName)
            {
                _adapter.Items = Element.ItemsSource;

                if (Element.ItemsSource is INotifyCollectionChanged collection)
                {
                    collection.CollectionChanged += DataCollectionChanged;
                }

                Device.BeginInvokeOnMainThread(_adapter.NotifyDataSetChanged);
            }

            // The adapter is set again after ItemHeight is updated so the RecyclerView rebuilds
            // its rows with the new height.
            if (e.PropertyName == GridView.ItemHeightProperty.PropertyName)
            {
                _adapter.ItemHeight = Element.ItemHeight;
                _recylcerView.SetAdapter(_adapter);
            }

            // Removing a header moves every item back by one position; GetSpanSize, OnItemClick
            // and the spacing predicate all read _adapter.HeaderRenderer, so they follow the
            // change.
            if (e.PropertyName == GridView.IsEditingProperty.PropertyName)
            {
                if (Element.IsEditing)
                {
                    _adapter.HeaderRenderer = null;
                    _adapter.FooterRenderer = null;
                    Control.Enabled = false;
                }
                else
                {
                    _adapter.HeaderRenderer = _headerRenderer;
                    _adapter.FooterRenderer = _footerRenderer;
                    Control.Enabled = Element.CanRefresh;
                }

                _adapter.NotifyDataSetChanged();
            }

            if (e.PropertyName == GridView.RefreshCommandProperty.PropertyName)
            {
                Bind(Element.RefreshCommand);
            }

            if (e.PropertyName == GridView.RefreshColorProperty.PropertyName)
            {
                Control.SetColorSchemeColors(new int[] {Element.RefreshColor.ToAndroid()});
            }

            if (e.PropertyName == GridView.CanRefreshProperty.PropertyName)
            {
                Control.Enabled = Element.CanRefresh;
            }
        }

        /// <summary>
        /// Runs before the value changes, while Element still holds the old collection and command,
        /// so their handlers are removed before ElementPropertyChanged subscribes the new ones.
        /// </summary>
        private void ElementPropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            if (e.PropertyName == GridView.ItemsSourceProperty.PropertyName)
            {
                if (Element.ItemsSource is INotifyCollectionChanged collection)
                {
                    collection.CollectionChanged -= DataCollectionChanged;
                }
            }

            if (e.PropertyName == GridView.RefreshCommandProperty.PropertyName)
            {
                Unbind(Element.RefreshCommand);
            }
        }

        /// <summary>
        /// Collection events are marshalled to the main thread. After the specific notification, a
        /// full NotifyDataSetChanged rebinds every row, which also covers actions such as Reset
        /// that have no case here.
        /// </summary>
        private void DataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        _adapter.NotifyItemInserted(e.NewStartingIndex);
                        break;

                    case NotifyCollectionChangedAction.Move:
                        _adapter.NotifyItemMoved(e.OldStartingIndex, e.NewStartingIndex);
                        break;

                    case NotifyCollectionChangedAction.Remove:
                        _adapter.NotifyItemRemoved(e.OldStartingIndex);
                        break;

                    case NotifyCollectionChangedAction.Replace:
                        _adapter.NotifyItemChanged(e.OldStartingIndex);
                        break;
                }

                _adapter.NotifyDataSetChanged();
            });
        }

        /// <summary>
        /// Header and footer span all columns, while items span one. Example: 3 columns, a header
        /// and 5 items give 3 for positions 0 and 6 and 1 for positions 1 to 5.
        /// </summary>
        private int GetSpanSize(int position)
        {
            int offset = _adapter?.HeaderRenderer != null ? 1 : 0;
            if (position < offset || position - offset >= Element.ItemsSource.Count)
            {
                return Element.Columns;
            }

            return 1;
        }

        /// <summary>
        /// Reordering by drag; an event is ignored unless the sender is the RecyclerView, the drag
        /// carries the dragged view as local state, and ItemsSource has items.
        /// </summary>
        private void RecyclerView_Drag(object sender, View.DragEventArgs e)
        {
            if (!(sender is RecyclerView recyclerView)
                || !(e.Event.LocalState is View view)
                || Element.ItemsSource.Count < 1)
            {
                return;
            }

            switch (e.Event.Action)
            {
                case Android.Views.DragAction.Started:
                    // MinValue lets the first location event pass the debounce check.
                    _lastEventTime = DateTime.MinValue;
                    _previousPosition = _newPosition = _currentPosition = recyclerView.GetChildAdapterPosition(view);
                    // A view not found in the adapter leaves the event unhandled, and Android then
                    // sends this view no further events for this drag.
                    if (_currentPosition == -1)
                    {
                        return;
                    }

                    try
                    {
                        // If the index lookup throws, _modelToMove keeps its earlier value, which
                        // is null after a completed drag.
                        _modelToMove = Element.ItemsSource[_currentPosition];
                    }
                    catch (Exception)
                    {
                    }

                    e.Handled = true;
                    break;

                case Android.Views.DragAction.Location:
                    var now = DateTime.UtcNow;

                    // Events that arrive within the debounce interval after the last move are
                    // still marked handled but change nothing.
                    if (now.Subtract(_lastEventTime).TotalMilliseconds < _dragLocationDebounceMilliseconds)
                    {
                        break;
                    }

                    var newView = recyclerView.FindChildViewUnder(e.Event.GetX(), e.Event.GetY());

                    // The left operand is read before the assignment, so this compares the
                    // previous position with the one now under the pointer and stores the new one
                    // in the same step.
                    if (_newPosition != (_newPosition = recyclerView.GetChildAdapterPosition(newView)))
                    {
                        // -1 means no cell is under the pointer. Example: dragging the item from
                        // position 2 over the cell at 5 removes it and inserts it at index 5 of
                        // ItemsSource, and the collection change notification then updates the
                        // adapter.
                        if (_newPosition != -1 && _newPosition != _previousPosition)
                        {
                            Element.ItemsSource.Remove(_modelToMove);
                            Element.ItemsSource.Insert(_newPosition, _modelToMove);

                            _recylcerView.ScrollToPosition(_newPosition);

                            // Only a move that was performed restarts the debounce window.
                            _lastEventTime = now;
                        }

                        _previousPosition = _newPosition;
                    }

                    e.Handled = true;
                    break;

                case Android.Views.DragAction.Drop:
                    break;

                case Android.Views.DragAction.Ended:
                    // Clearing the model makes IsMovingObject false again, and NotifyItemChanged
                    // below rebinds the cell at the final position so it shows again.
                    _modelToMove = null;

                    view.Visibility = Android.Views.ViewStates.Visible;

                    if (_newPosition != -1)
                    {
                        _recylcerView.ScrollToPosition(_newPosition);
                        _adapter.NotifyItemChanged(_newPosition);
                        _previousPosition = _newPosition = -1;
                    }
                    else
                    {
                        // If the pointer left every cell, the list scrolls back to its start.
                        _recylcerView.ScrollToPosition(0);
                    }

                    e.Handled = true;
                    break;
            }
        }

        private bool IsMovingObject(object item)
        {
            // Comparison on object is by reference, so only the exact dragged instance matches.
            return item == _modelToMove;
        }

        /// <summary>
        /// Adds the three handlers that keep the refresh spinner and gesture in step with the
        /// command; Unbind removes the same ones.
        /// </summary>
        private void Bind(Commands.IAsyncCommand refreshCommand)
        {
            if (refreshCommand == null)
            {
                return;
            }

            refreshCommand.CanExecuteChanged += RefreshCommand_CanExecuteChanged;
            refreshCommand.Started += RefreshCommand_Started;
            refreshCommand.Completed += RefreshCommand_Completed;
        }

        private void Unbind(Commands.IAsyncCommand refreshCommand)
        {
            if (refreshCommand == null)
            {
                return;
            }

            refreshCommand.CanExecuteChanged -= RefreshCommand_CanExecuteChanged;
            refreshCommand.Started -= RefreshCommand_Started;
            refreshCommand.Completed -= RefreshCommand_Completed;
        }

        /// <summary>
        /// Runs when the user pulls to refresh; the command only executes if CanExecute allows it.
        /// </summary>
        private void Layout_Refresh(object sender, EventArgs e)
        {
            Commands.IAsyncCommand refresh = Element.RefreshCommand;
            if (refresh != null && refresh.CanExecute(sender))
            {
                refresh.Execute(sender);
            }
        }

        private void RefreshCommand_CanExecuteChanged(object sender, EventArgs e)
        {
            Commands.IAsyncCommand refresh = Element.RefreshCommand;
            bool enabled = refresh != null && refresh.CanExecute(sender);
            // The native control is updated on the main thread; the gesture needs both an
            // executable command and CanRefresh set to true.
            Device.BeginInvokeOnMainThread(() => { Control.Enabled = enabled && Element.CanRefresh; });
        }

        /// <summary>
        /// Shows the spinner while the command runs, only when CanRefresh is true; Completed hides
        /// it the same way.
        /// </summary>
        private void RefreshCommand_Started(object sender, EventArgs e)
        {
            if (!Element.CanRefresh)
            {
                return;
            }

            Device.BeginInvokeOnMainThread(() => { Control.Refreshing = true; });
        }

        private void RefreshCommand_Completed(object sender, EventArgs e)
        {
            if (!Element.CanRefresh)
            {
                return;
            }

            Device.BeginInvokeOnMainThread(() => { Control.Refreshing = false; });
        }

        protected override void Dispose(bool disposing)
        {
            // Handlers on the element and its command are removed whether or not disposing is
            // true, while the native event handlers and the header and footer renderers are
            // released only when disposing.
            Unbind(Element.RefreshCommand);
            Unbind(Element);

            if (disposing)
            {
                if (_recylcerView != null)
                {
                    _recylcerView.Drag -= RecyclerView_Drag;
                }

                if (Control != null)
                {
                    Control.Refresh -= Layout_Refresh;
                }

                _headerRenderer?.Dispose();
                _headerRenderer = null;
                _footerRenderer?.Dispose();
                _footerRenderer = null;
            }

            base.Dispose(disposing);
        }
    }
}
