// Stands in for the Android host runtime: android.view (View, ViewGroup, Window, the window
// manager, touch and drag events), android.view.accessibility and android.view.animation, as app
// code and renderers call them. Views keep their tree, layout bounds and attachment to a window;
// nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Host;

namespace Android.Views
{
	public interface IViewParent : Android.Runtime.IJavaObject
	{
		void RequestDisallowInterceptTouchEvent (bool disallowIntercept);
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		Left = 3,
		Right = 5,
		Top = 48,
		Bottom = 80,
		CenterVertical = 16,
		CenterHorizontal = 1,
		Center = 17,
		Start = 0x00800003,
		End = 0x00800005,
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 0x40000000,
		AtMost = int.MinValue,
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
	}

	public enum DragAction
	{
		Started = 1,
		Location = 2,
		Drop = 3,
		Ended = 4,
		Entered = 5,
		Exited = 6,
	}

	[Flags]
	public enum SoftInput
	{
		StateUnspecified = 0,
		StateHidden = 2,
		StateVisible = 4,
		AdjustResize = 16,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		KeepScreenOn = 0x80,
		Fullscreen = 0x400,
		DrawsSystemBarBackgrounds = int.MinValue,
	}

	public partial class MotionEvent : Java.Lang.Object
	{
		float x, y;

		public MotionEventActions Action { get; private set; }

		/// <summary>
		/// downTime, eventTime and metaState are dropped here and no event keeps them, while
		/// Android's MotionEvent.obtain records them for getDownTime, getEventTime and
		/// getMetaState.
		/// </summary>
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
			=> new MotionEvent { Action = action, x = x, y = y };

		public float GetX () => x;
		public float GetY () => y;
	}

	public class DragEvent : Java.Lang.Object
	{
		readonly float x, y;

		public DragEvent (DragAction action, float x, float y, Java.Lang.Object localState)
		{
			Action = action;
			this.x = x;
			this.y = y;
			LocalState = localState;
		}

		public DragAction Action { get; }
		public Java.Lang.Object LocalState { get; }
		public float GetX () => x;
		public float GetY () => y;
	}

	public partial class View
	{
		public interface IOnTouchListener : Android.Runtime.IJavaObject
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public class DragEventArgs : EventArgs
		{
			public DragEventArgs (bool handled, DragEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public DragEvent Event { get; }
		}

		public class ViewAttachedToWindowEventArgs : EventArgs
		{
			public ViewAttachedToWindowEventArgs (View attachedView) { AttachedView = attachedView; }
			public View AttachedView { get; }
		}

		public class ViewDetachedFromWindowEventArgs : EventArgs
		{
			public ViewDetachedFromWindowEventArgs (View detachedView) { DetachedView = detachedView; }
			public View DetachedView { get; }
		}

		IOnTouchListener touchListener;

		public event EventHandler<DragEventArgs> Drag;
		public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;
		public event EventHandler<ViewDetachedFromWindowEventArgs> ViewDetachedFromWindow;

		public IViewParent Parent { get; internal set; }
		public bool IsAttachedToWindow { get; private set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Java.Lang.Object Tag { get; set; }
		public string ContentDescription { get; set; }
		public bool Focusable { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public ViewStates Visibility { get; set; }
		public int MinimumHeight { get; private set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public bool IsDirty { get; private set; }

		public void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public void SetMinimumHeight (int minHeight) => MinimumHeight = minHeight;
		public void SetOnTouchListener (IOnTouchListener l) => touchListener = l;

		/// Asks for a redraw; with no screen it only marks the view dirty.
		public virtual void Invalidate () => IsDirty = true;

		public virtual void Draw (Canvas canvas)
		{
			OnDraw (canvas);
			IsDirty = false;
		}

		protected virtual void OnDraw (Canvas canvas) { }
		protected virtual void OnAttachedToWindow () { }
		protected virtual void OnDetachedFromWindow () { }

		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		/// The view's visual position in its parent: its left/top moved by its translation.
		public float GetX () => Left + TranslationX;
		public float GetY () => Top + TranslationY;
		public virtual void SetX (float x) => TranslationX = x - Left;
		public virtual void SetY (float y) => TranslationY = y - Top;

		public void Layout (int l, int t, int r, int b)
		{
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			OnLayout (changed, l, t, r, b);
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }

		/// <summary>
		/// Android's View.measure throws IllegalStateException when OnMeasure does not call
		/// SetMeasuredDimension; here nothing checks that a size was set.
		/// </summary>
		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);

		/// With nothing to draw, a view wants no room of its own: it takes an exact size when
		/// given one and its minimum otherwise.
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			SetMeasuredDimension (Resolve (widthMeasureSpec, 0), Resolve (heightMeasureSpec, MinimumHeight));
		}

		/// <summary>
		/// Only an Exactly spec gives its size, so Exactly 200 gives 200 but AtMost 200 gives the
		/// minimum. Android's default View.onMeasure takes the spec size for AtMost as well. The
		/// width here looks at no minimum width or background.
		/// </summary>
		static int Resolve (int spec, int min) => (spec & ~0x3FFFFFFF) == (int) MeasureSpecMode.Exactly ? spec & 0x3FFFFFFF : min;

		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		/// <summary>
		/// Only the touch listener is asked, even when Enabled is false, and nothing falls back to
		/// an OnTouchEvent. Android skips the listener on a disabled view and otherwise falls back
		/// to onTouchEvent.
		/// </summary>
		public virtual bool DispatchTouchEvent (MotionEvent e) => touchListener != null && touchListener.OnTouch (this, e);

		public virtual bool DispatchDragEvent (DragEvent e)
		{
			var args = new DragEventArgs (false, e);
			Drag?.Invoke (this, args);
			return args.Handled;
		}

		internal virtual void DispatchAttachedToWindow ()
		{
			if (IsAttachedToWindow)
				return;
			IsAttachedToWindow = true;
			OnAttachedToWindow ();
			ViewAttachedToWindow?.Invoke (this, new ViewAttachedToWindowEventArgs (this));
		}

		internal virtual void DispatchDetachedFromWindow ()
		{
			if (!IsAttachedToWindow)
				return;
			IsAttachedToWindow = false;
			OnDetachedFromWindow ();
			ViewDetachedFromWindow?.Invoke (this, new ViewDetachedFromWindowEventArgs (this));
		}
	}

	public abstract partial class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View> ();

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public int ChildCount => children.Count;
		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public virtual void AddView (View child)
		{
			// A null child gives a NullReferenceException here, while Android's ViewGroup throws
			// IllegalArgumentException for it.
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			children.Add (child);
			child.Parent = this;
			if (IsAttachedToWindow)
				child.DispatchAttachedToWindow ();
		}

		public virtual void RemoveView (View child)
		{
			if (!children.Remove (child))
				return;
			child.Parent = null;
			child.DispatchDetachedFromWindow ();
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var c in children.ToList ())
				RemoveView (c);
		}

		internal override void DispatchAttachedToWindow ()
		{
			base.DispatchAttachedToWindow ();
			foreach (var c in children.ToList ())
				c.DispatchAttachedToWindow ();
		}

		internal override void DispatchDetachedFromWindow ()
		{
			base.DispatchDetachedFromWindow ();
			foreach (var c in children.ToList ())
				c.DispatchDetachedFromWindow ();
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b) { }

		public override void Draw (Canvas canvas)
		{
			base.Draw (canvas);
			DispatchDraw (canvas);
		}

		/// Draws the children.
		protected virtual void DispatchDraw (Canvas canvas)
		{
			foreach (var c in children.ToList ())
				if (c.Visibility == ViewStates.Visible)
					c.Draw (canvas);
		}

		/// <summary>
		/// Nothing calls this here, and ViewGroup keeps View's DispatchTouchEvent, so touches are
		/// not passed down to children as Android's ViewGroup passes them.
		/// </summary>
		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;
	}

	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams () : base (MatchParent, MatchParent) { }

		public WindowManagerFlags Flags { get; set; }
		public SoftInput SoftInputMode { get; set; }

		public int CopyFrom (WindowManagerLayoutParams o)
		{
			Width = o.Width;
			Height = o.Height;
			Flags = o.Flags;
			SoftInputMode = o.SoftInputMode;
			// This is always 1 here, while Android's copyFrom returns a bit mask of the fields
			// that changed.
			return 1;
		}
	}

	public abstract partial class Window
	{
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();
		public Android.Graphics.Drawables.Drawable Background { get; private set; }

		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable drawable) => Background = drawable;
		public void SetSoftInputMode (SoftInput mode) => Attributes.SoftInputMode = mode;
		public void AddFlags (WindowManagerFlags flags) => Attributes.Flags |= flags;
		public void ClearFlags (WindowManagerFlags flags) => Attributes.Flags &= ~flags;
	}

	/// The window of an activity or dialog.
	sealed class PhoneWindow : Window
	{
	}

	public class Display : Java.Lang.Object
	{
		public void GetSize (Point outSize)
		{
			outSize.X = AndroidDevice.WidthPixels;
			outSize.Y = AndroidDevice.HeightPixels;
		}
	}

	public interface IWindowManager : Android.Runtime.IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	/// The screen's window manager: the views put up as windows of their own (dialogs), newest last.
	public class WindowManager : Java.Lang.Object, IWindowManager
	{
		readonly List<View> views = new List<View> ();

		public Display DefaultDisplay { get; } = new Display ();

		public IReadOnlyList<View> Views {
			get { lock (views) return views.ToList (); }
		}

		public void AddView (View view, ViewGroup.LayoutParams layoutParams)
		{
			// A null view or one already added is simply appended here, while Android's window
			// manager throws for both.
			lock (views)
				views.Add (view);
			view?.DispatchAttachedToWindow ();
		}

		public void RemoveView (View view)
		{
			// Removing a view that was never added does nothing here, while Android throws
			// IllegalArgumentException because the view is not attached.
			lock (views)
				views.Remove (view);
			view?.DispatchDetachedFromWindow ();
		}
	}
}

namespace Android.Views.Accessibility
{
	public enum EventTypes
	{
		ViewClicked = 1,
		Announcement = 16384,
	}

	public class AccessibilityEvent : Java.Lang.Object
	{
		public static AccessibilityEvent Obtain () => new AccessibilityEvent ();

		public EventTypes EventType { get; set; }
		public IList<Java.Lang.ICharSequence> Text { get; } = new List<Java.Lang.ICharSequence> ();
	}

	/// The phone's accessibility service: on when a screen reader runs; it keeps what it was sent.
	public class AccessibilityManager : Java.Lang.Object
	{
		readonly List<AccessibilityEvent> sent = new List<AccessibilityEvent> ();

		public bool IsEnabled => AndroidDevice.AccessibilityEnabled;

		public IReadOnlyList<AccessibilityEvent> SentEvents {
			get { lock (sent) return sent.ToList (); }
		}

		public void SendAccessibilityEvent (AccessibilityEvent e)
		{
			if (!IsEnabled)
				throw new Java.Lang.IllegalStateException ("Accessibility off. Did you forget to check that?");
			lock (sent)
				sent.Add (e);
		}
	}
}

namespace Android.Views.Animations
{
	public class LinearInterpolator : Java.Lang.Object, Android.Animation.ITimeInterpolator
	{
		public float GetInterpolation (float input) => input;
	}
}

namespace Android.Animation
{
	public interface ITimeInterpolator : Android.Runtime.IJavaObject
	{
		float GetInterpolation (float input);
	}

	/// An animation's timing; with no frames to show it keeps its state, and ending it jumps to
	/// its last values and tells its listeners.
	public abstract class Animator : Java.Lang.Object
	{
		public interface IAnimatorListener : Android.Runtime.IJavaObject
		{
			void OnAnimationCancel (Animator animation);
			void OnAnimationEnd (Animator animation);
			void OnAnimationRepeat (Animator animation);
			void OnAnimationStart (Animator animation);
		}

		readonly List<IAnimatorListener> listeners = new List<IAnimatorListener> ();

		public event EventHandler AnimationEnd;

		public long Duration { get; private set; } = 300;
		public long StartDelay { get; set; }
		public bool IsRunning { get; private set; }

		public virtual Animator SetDuration (long duration) { Duration = duration; return this; }
		public void AddListener (IAnimatorListener listener) => listeners.Add (listener);

		/// <summary>
		/// StartDelay is not read, and nothing ends the animation after Duration, so it counts as
		/// running until End or Cancel. On Android, IsRunning stays false through the start delay
		/// and the animation ends by itself.
		/// </summary>
		public virtual void Start ()
		{
			IsRunning = true;
			foreach (var l in listeners.ToList ())
				l.OnAnimationStart (this);
		}

		public virtual void Cancel ()
		{
			if (!IsRunning)
				return;
			foreach (var l in listeners.ToList ())
				l.OnAnimationCancel (this);
			End ();
		}

		public virtual void End ()
		{
			// Android's ValueAnimator.end on an animator never started starts it and then ends it.
			// Here it does nothing, so no listener or Update handler hears of it.
			if (!IsRunning)
				return;
			IsRunning = false;
			OnEnd ();
			foreach (var l in listeners.ToList ())
				l.OnAnimationEnd (this);
			AnimationEnd?.Invoke (this, EventArgs.Empty);
		}

		protected virtual void OnEnd () { }
	}

	public class ValueAnimator : Animator
	{
		public const int Infinite = -1;

		public class AnimatorUpdateEventArgs : EventArgs
		{
			public AnimatorUpdateEventArgs (ValueAnimator animation) { Animation = animation; }
			public ValueAnimator Animation { get; }
		}

		float [] floatValues;

		public event EventHandler<AnimatorUpdateEventArgs> Update;

		public int RepeatCount { get; set; }
		public ITimeInterpolator Interpolator { get; private set; }
		public Java.Lang.Object AnimatedValue { get; private set; }

		public static ValueAnimator OfFloat (params float [] values) => new ValueAnimator { floatValues = values };

		public override ValueAnimator SetDuration (long duration) { base.SetDuration (duration); return this; }
		public void SetInterpolator (ITimeInterpolator value) => Interpolator = value;

		public override void Start ()
		{
			base.Start ();
			SetFraction (0);
		}

		protected override void OnEnd () => SetFraction (1);

		void SetFraction (float fraction)
		{
			if (floatValues == null || floatValues.Length == 0)
				return;
			var f = Interpolator?.GetInterpolation (fraction) ?? fraction;
			AnimatedValue = new Java.Lang.Float (floatValues.Length == 1 ? floatValues [0] : floatValues [0] + (floatValues [floatValues.Length - 1] - floatValues [0]) * f);
			Update?.Invoke (this, new AnimatorUpdateEventArgs (this));
		}
	}

	public class PropertyValuesHolder : Java.Lang.Object
	{
		public string PropertyName { get; private set; }
		public float [] Values { get; private set; }

		public static PropertyValuesHolder OfFloat (string propertyName, params float [] values) => new PropertyValuesHolder { PropertyName = propertyName, Values = values };
	}

	public class ObjectAnimator : ValueAnimator
	{
		public Java.Lang.Object Target { get; private set; }
		public string PropertyName { get; private set; }
		public int [] Values { get; private set; }
		public PropertyValuesHolder [] ValuesHolders { get; private set; }

		/// <summary>
		/// Values and ValuesHolders are kept but never animated, because SetFraction only reads
		/// float values. AnimatedValue stays null, Update never fires and the Target's property is
		/// never set, unlike Android, which writes the property on each frame.
		/// </summary>
		public static ObjectAnimator OfInt (Java.Lang.Object target, string propertyName, params int [] values)
			=> new ObjectAnimator { Target = target, PropertyName = propertyName, Values = values };

		public static ObjectAnimator OfPropertyValuesHolder (Java.Lang.Object target, params PropertyValuesHolder [] values)
			=> new ObjectAnimator { Target = target, ValuesHolders = values };
	}

	/// Animations played together or one after another; ending the set ends them all.
	public sealed class AnimatorSet : Animator
	{
		readonly List<Animator> items = new List<Animator> ();

		public bool Sequential { get; private set; }
		public IReadOnlyList<Animator> ChildAnimations => items;

		public void PlayTogether (params Animator [] items) { this.items.AddRange (items); Sequential = false; }
		public void PlaySequentially (params Animator [] items) { this.items.AddRange (items); Sequential = true; }

		public override void Start ()
		{
			base.Start ();
			// In sequence only the first animation starts, and ending it does not start the next
			// one. Android's AnimatorSet starts each animation when the one before it ends.
			foreach (var a in Sequential ? items.Take (1) : items)
				a.Start ();
		}

		protected override void OnEnd ()
		{
			foreach (var a in items) {
				if (!a.IsRunning)
					a.Start ();
				a.End ();
			}
		}
	}
}
