// Stands in for the Android host runtime: android.widget's layouts, scroll views, compound
// buttons and image buttons, android.view's tree observer, gesture detector and menu items, as
// app renderers call them. They keep their children and settings; nothing draws.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Views
{
	public sealed class ViewTreeObserver : Java.Lang.Object
	{
		public interface IOnScrollChangedListener : Android.Runtime.IJavaObject
		{
			void OnScrollChanged ();
		}

		readonly List<IOnScrollChangedListener> scrollListeners = new List<IOnScrollChangedListener> ();

		public event EventHandler GlobalLayout;

		public void AddOnScrollChangedListener (IOnScrollChangedListener listener) => scrollListeners.Add (listener);
		public void RemoveOnScrollChangedListener (IOnScrollChangedListener listener) => scrollListeners.Remove (listener);

		internal void DispatchOnScrollChanged ()
		{
			foreach (var l in scrollListeners.ToList ())
				l.OnScrollChanged ();
		}

		internal void DispatchOnGlobalLayout () => GlobalLayout?.Invoke (this, EventArgs.Empty);
	}

	public partial class View
	{
		public class ScrollChangeEventArgs : EventArgs
		{
			public ScrollChangeEventArgs (View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY)
			{
				V = v; ScrollX = scrollX; ScrollY = scrollY; OldScrollX = oldScrollX; OldScrollY = oldScrollY;
			}

			public View V { get; }
			public int ScrollX { get; }
			public int ScrollY { get; }
			public int OldScrollX { get; }
			public int OldScrollY { get; }
		}

		ViewTreeObserver treeObserver;
		int scrollX, scrollY;

		public event EventHandler<ScrollChangeEventArgs> ScrollChange;

		public ViewTreeObserver ViewTreeObserver => treeObserver ??= new ViewTreeObserver ();

		public int ScrollX { get => scrollX; set => ScrollTo (value, scrollY); }
		public int ScrollY { get => scrollY; set => ScrollTo (scrollX, value); }

		public virtual void ScrollTo (int x, int y)
		{
			if (x == scrollX && y == scrollY)
				return;
			int oldX = scrollX, oldY = scrollY;
			scrollX = x;
			scrollY = y;
			OnScrollChanged (x, y, oldX, oldY);
			ScrollChange?.Invoke (this, new ScrollChangeEventArgs (this, x, y, oldX, oldY));
			treeObserver?.DispatchOnScrollChanged ();
		}

		protected virtual void OnScrollChanged (int l, int t, int oldl, int oldt) { }

		/// <summary>
		/// This is always false here, while Android's View returns true for a clickable or
		/// long-clickable view.
		/// </summary>
		public virtual bool OnTouchEvent (MotionEvent e) => false;
	}

	/// Tells taps and long presses apart in the touch events it is handed.
	public class GestureDetector : Java.Lang.Object
	{
		public interface IOnGestureListener : Android.Runtime.IJavaObject
		{
			bool OnDown (MotionEvent e);
			void OnLongPress (MotionEvent e);
			bool OnSingleTapUp (MotionEvent e);
		}

		public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
		{
			public virtual bool OnDown (MotionEvent e) => false;
			public virtual void OnLongPress (MotionEvent e) { }
			public virtual bool OnSingleTapUp (MotionEvent e) => false;
			public virtual bool OnSingleTapConfirmed (MotionEvent e) => false;
		}

		const long LongPressTimeout = 500;
		readonly IOnGestureListener listener;
		DateTime downAt;
		bool down;

		public GestureDetector (Context context, IOnGestureListener listener) { this.listener = listener; }

		public bool OnTouchEvent (MotionEvent e)
		{
			switch (e.Action) {
			case MotionEventActions.Down:
				down = true;
				downAt = DateTime.UtcNow;
				return listener.OnDown (e);
			case MotionEventActions.Up when down:
				down = false;
				// A long press is reported only when the Up comes at least 500 ms after the Down.
				// Android fires OnLongPress from a timer while the finger is still down.
				if ((DateTime.UtcNow - downAt).TotalMilliseconds >= LongPressTimeout) {
					listener.OnLongPress (e);
					return true;
				}
				var handled = listener.OnSingleTapUp (e);
				// OnSingleTapConfirmed is called at once on Up here. Android calls it only after
				// the double-tap timeout passes with no second tap.
				if (listener is SimpleOnGestureListener simple)
					handled |= simple.OnSingleTapConfirmed (e);
				return handled;
			case MotionEventActions.Cancel:
				down = false;
				return false;
			}
			return false;
		}
	}

	public interface IMenuItem : Android.Runtime.IJavaObject
	{
		int ItemId { get; }
		string TitleFormatted { get; }
		IMenuItem SetTitle (string title);
	}

	public interface IMenu : Android.Runtime.IJavaObject
	{
		int Size ();
		IMenuItem GetItem (int index);
	}
}

namespace Android.Widget
{
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
	}

	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }

		public Orientation Orientation { get; set; }
	}

	public class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView (Context context) : base (context) { }

		public bool HorizontalScrollBarEnabled { get; set; } = true;
	}

	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }
	}

	public abstract class CompoundButton : Button
	{
		public interface IOnCheckedChangeListener : Android.Runtime.IJavaObject
		{
			void OnCheckedChanged (CompoundButton buttonView, bool isChecked);
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}

		bool isChecked;
		IOnCheckedChangeListener listener;

		protected CompoundButton (Context context) : base (context) { }

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public Android.Content.Res.ColorStateList ButtonTintList { get; set; }

		public bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				listener?.OnCheckedChanged (this, value);
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public void Toggle () => Checked = !Checked;
		public void SetOnCheckedChangeListener (IOnCheckedChangeListener l) => listener = l;
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
	}
}

namespace Android.OS
{
	public interface IBinder : Android.Runtime.IJavaObject
	{
	}

	/// The token of a window a view is attached to.
	sealed class WindowToken : Java.Lang.Object, IBinder
	{
	}
}

namespace Android.Views
{
	public partial class View
	{
		/// <summary>
		/// Every attached view shares this one token, where on Android each window has its own.
		/// </summary>
		static readonly Android.OS.IBinder windowToken = new Android.OS.WindowToken ();

		/// The token of the window the view is attached to; none while detached.
		public Android.OS.IBinder WindowToken => IsAttachedToWindow ? windowToken : null;
	}
}

namespace AndroidX.AppCompat.Widget
{
	sealed class ToolbarMenu : Java.Lang.Object, Android.Views.IMenu
	{
		/// <summary>
		/// Nothing fills this list, so the menu is always empty, unlike Android's toolbar menu.
		/// </summary>
		readonly List<Android.Views.IMenuItem> items = new List<Android.Views.IMenuItem> ();

		public int Size () => items.Count;
		public Android.Views.IMenuItem GetItem (int index) => items [index];
	}
}
