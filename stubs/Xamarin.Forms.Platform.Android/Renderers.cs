// Stands in for Xamarin.Forms' Android platform: renderers, effects and the Platform that makes a
// renderer for an element. A renderer is a view group that follows its element: it makes the
// renderers of the element's children, registers the element's effects (which then attach), lays
// its views out to the element's bounds and hands property changes to subclasses. Native controls
// are the Android stand-in's widgets, so nothing draws.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Xamarin.Forms.Internals;
using AButton = global::Android.Widget.Button;
using AView = Android.Views.View;

namespace Xamarin.Forms
{
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target) { }
		public ExportRendererAttribute (Type handler, Type target, Type [] supportedVisuals) : base (handler, target, supportedVisuals) { }
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportCellAttribute : HandlerAttribute
	{
		public ExportCellAttribute (Type handler, Type target) : base (handler, target) { }
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportImageSourceHandlerAttribute : HandlerAttribute
	{
		public ExportImageSourceHandlerAttribute (Type handler, Type target) : base (handler, target) { }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
	{
		public VisualElementChangedEventArgs (VisualElement oldElement, VisualElement newElement) : base (oldElement, newElement) { }
	}

	public interface IVisualElementRenderer : IRegisterable, IDisposable
	{
		VisualElement Element { get; }
		VisualElementTracker Tracker { get; }
		ViewGroup ViewGroup { get; }
		AView View { get; }

		event EventHandler<VisualElementChangedEventArgs> ElementChanged;
		event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

		SizeRequest GetDesiredSize (int widthConstraint, int heightConstraint);
		void SetElement (VisualElement element);
		void SetLabelFor (int? id);
		void UpdateLayout ();
	}

	/// Keeps a renderer's view on its element's bounds (in pixels).
	public class VisualElementTracker : IDisposable
	{
		readonly IVisualElementRenderer renderer;

		public VisualElementTracker (IVisualElementRenderer renderer) { this.renderer = renderer; }

		public void UpdateLayout ()
		{
			var element = renderer.Element;
			var view = renderer.View;
			if (element == null || view == null)
				return;
			var b = element.Bounds;
			var c = view.Context;
			view.Layout ((int) c.ToPixels (b.X), (int) c.ToPixels (b.Y), (int) c.ToPixels (b.Right), (int) c.ToPixels (b.Bottom));
		}

		/// <summary>
		/// Disposing the tracker does nothing in this stub, unlike Xamarin.Forms, where disposing
		/// it unhooks the tracker from its element's events.
		/// </summary>
		public void Dispose () { }
	}

	public abstract class PlatformEffect : PlatformEffect<ViewGroup, AView>
	{
	}

	public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer, IEffectControlProvider where TElement : VisualElement
	{
		readonly List<IVisualElementRenderer> children = new List<IVisualElementRenderer> ();

		protected VisualElementRenderer (Context context) : base (context) { }

#pragma warning disable CS0618
		[Obsolete ("This constructor is obsolete as of version 2.5. Please use VisualElementRenderer(Context) instead.")]
		protected VisualElementRenderer () : this (Forms.Context) { }
#pragma warning restore CS0618

		public TElement Element { get; private set; }
		VisualElement IVisualElementRenderer.Element => Element;
		public VisualElementTracker Tracker { get; private set; }
		public ViewGroup ViewGroup => this;
		public AView View => this;

		/// Whether the renderer makes the renderers of all its element's children itself.
		protected virtual bool ManageChildren => true;

		public event EventHandler<VisualElementChangedEventArgs> ElementChanged;
		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

		void IVisualElementRenderer.SetElement (VisualElement element)
		{
			if (element != null && !(element is TElement))
				throw new ArgumentException ("Element is not of type " + typeof (TElement), nameof (element));
			SetElement ((TElement) element);
		}

		public void SetElement (TElement element)
		{
			var old = Element;
			if (old != null) {
				old.PropertyChanged -= OnPropertyChanged;
				old.ChildAdded -= OnChildAdded;
				old.ChildRemoved -= OnChildRemoved;
				((IElementController) old).EffectControlProvider = null;
			}
			ClearChildren ();
			Element = element;
			if (element != null) {
				Tracker ??= new VisualElementTracker (this);
				Platform.SetRenderer (element, this);
				element.PropertyChanged += OnPropertyChanged;
				element.ChildAdded += OnChildAdded;
				element.ChildRemoved += OnChildRemoved;
			}
			OnElementChanged (new ElementChangedEventArgs<TElement> (old, element));
			if (element != null && ManageChildren)
				foreach (var child in ((IElementController) element).LogicalChildren.OfType<VisualElement> ())
					AddChild (child);
			if (element != null)
				((IElementController) element).EffectControlProvider = this;
		}

		void AddChild (VisualElement child)
		{
			// A child the subclass added while taking its element has its renderer already.
			if (children.Any (c => c.Element == child))
				return;
			var r = Platform.CreateRendererWithContext (child, Context);
			children.Add (r);
			AddView (r.View);
		}

		void ClearChildren ()
		{
			foreach (var r in children) {
				RemoveView (r.View);
				r.Dispose ();
			}
			children.Clear ();
		}

		void OnChildAdded (object sender, ElementEventArgs e)
		{
			if (ManageChildren && e.Element is VisualElement ve)
				AddChild (ve);
		}

		void OnChildRemoved (object sender, ElementEventArgs e)
		{
			var r = children.FirstOrDefault (c => c.Element == e.Element);
			if (r == null)
				return;
			children.Remove (r);
			RemoveView (r.View);
			r.Dispose ();
		}

		void OnPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			// The element's bounds moved (a layout after its renderer was made): its views follow.
			if (e.PropertyName == VisualElement.XProperty.PropertyName || e.PropertyName == VisualElement.YProperty.PropertyName
				|| e.PropertyName == VisualElement.WidthProperty.PropertyName || e.PropertyName == VisualElement.HeightProperty.PropertyName)
				UpdateLayout ();
			OnElementPropertyChanged (sender, e);
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<TElement> e)
			=> ElementChanged?.Invoke (this, new VisualElementChangedEventArgs (e.OldElement, e.NewElement));

		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
			=> ElementPropertyChanged?.Invoke (this, e);

		void IEffectControlProvider.RegisterEffect (Effect effect)
		{
			if (effect is PlatformEffect platformEffect)
				OnRegisterEffect (platformEffect);
		}

		protected virtual void OnRegisterEffect (PlatformEffect effect) => effect.SetContainer (this);

		public virtual SizeRequest GetDesiredSize (int widthConstraint, int heightConstraint)
		{
			Measure (widthConstraint, heightConstraint);
			return new SizeRequest (new Size (MeasuredWidth, MeasuredHeight), new Size (0, MinimumHeight));
		}

		/// <summary>
		/// The id is ignored in this stub, unlike Xamarin.Forms, which sets the view's LabelFor to
		/// the id, or back to the view's first LabelFor when the id is null.
		/// </summary>
		public void SetLabelFor (int? id) { }

		public void UpdateLayout () => Tracker?.UpdateLayout ();

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			foreach (var c in children)
				c.UpdateLayout ();
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && Element != null) {
				Element.PropertyChanged -= OnPropertyChanged;
				Element.ChildAdded -= OnChildAdded;
				Element.ChildRemoved -= OnChildRemoved;
				if (Platform.GetRenderer (Element) == this)
					Platform.SetRenderer (Element, null);
				ClearChildren ();
			}
			base.Dispose (disposing);
		}
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
	{
		protected ViewRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
		protected ViewRenderer () { }

		public TNativeView Control { get; private set; }

		protected virtual TNativeView CreateNativeControl () => default (TNativeView);

		/// Whether the renderer disposes a native control it replaces (false when the subclass keeps it).
		protected virtual bool ManageNativeControlLifetime => true;

		protected void SetNativeControl (TNativeView control)
		{
			if (Control != null) {
				RemoveView (Control);
				if (ManageNativeControlLifetime && !ReferenceEquals (Control, control))
					Control.Dispose ();
			}
			Control = control;
			if (control != null)
				AddView (control);
		}

		protected override void OnRegisterEffect (PlatformEffect effect)
		{
			base.OnRegisterEffect (effect);
			effect.SetControl (Control);
		}

		public override SizeRequest GetDesiredSize (int widthConstraint, int heightConstraint)
		{
			if (Control == null)
				return base.GetDesiredSize (widthConstraint, heightConstraint);
			Control.Measure (widthConstraint, heightConstraint);
			return new SizeRequest (new Size (Control.MeasuredWidth, Control.MeasuredHeight), new Size (0, Control.MinimumHeight));
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			Control?.Layout (0, 0, r - l, b - t);
			base.OnLayout (changed, l, t, r, b);
		}
	}

	public abstract class ViewRenderer : ViewRenderer<View, AView>
	{
		protected ViewRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
		protected ViewRenderer () { }
	}

	/// The renderer of elements with no renderer of their own: a plain view group of its children.
	public class DefaultRenderer : VisualElementRenderer<VisualElement>
	{
		public DefaultRenderer (Context context) : base (context) { }
	}

	/// A renderer whose native control shows the element's text.
	public abstract class TextRenderer<TView, TNativeView> : ViewRenderer<TView, TNativeView> where TView : View where TNativeView : global::Android.Widget.TextView
	{
		protected TextRenderer (Context context) : base (context) { }
		protected TextRenderer () { }

		protected abstract string TextOf (TView element);

		protected override void OnElementChanged (ElementChangedEventArgs<TView> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
			if (Control != null && e.NewElement != null)
				Control.Text = TextOf (e.NewElement);
			base.OnElementChanged (e);
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (Control != null && Element != null && (e.PropertyName == "Text" || e.PropertyName == "SelectedIndex"))
				Control.Text = TextOf (Element);
			base.OnElementPropertyChanged (sender, e);
		}
	}

	public class LabelRenderer : TextRenderer<Label, global::Android.Widget.TextView>
	{
		public LabelRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use LabelRenderer(Context) instead.")]
		public LabelRenderer () { }

		protected override global::Android.Widget.TextView CreateNativeControl () => new global::Android.Widget.TextView (Context);
		protected override string TextOf (Label element) => element.Text;
	}

	public class ButtonRenderer : TextRenderer<Button, AButton>
	{
		public ButtonRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use ButtonRenderer(Context) instead.")]
		public ButtonRenderer () { }

		protected override AButton CreateNativeControl () => new AndroidX.AppCompat.Widget.AppCompatButton (Context);
		protected override string TextOf (Button element) => element.Text;
	}

	public class EntryRenderer : TextRenderer<Entry, global::Android.Widget.EditText>
	{
		public EntryRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use EntryRenderer(Context) instead.")]
		public EntryRenderer () { }

		protected override global::Android.Widget.EditText CreateNativeControl () => new global::Android.Widget.EditText (Context);
		protected override string TextOf (Entry element) => element.Text;
	}

	public class PickerRenderer : TextRenderer<Picker, global::Android.Widget.EditText>
	{
		public PickerRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use PickerRenderer(Context) instead.")]
		public PickerRenderer () { }

		protected override global::Android.Widget.EditText CreateNativeControl () => new global::Android.Widget.EditText (Context);
		protected override string TextOf (Picker element) => element.SelectedIndex >= 0 && element.SelectedIndex < element.Items.Count ? element.Items [element.SelectedIndex] : null;
	}

	public class SliderRenderer : ViewRenderer<Slider, global::Android.Widget.SeekBar>
	{
		public SliderRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use SliderRenderer(Context) instead.")]
		public SliderRenderer () { }

		protected override global::Android.Widget.SeekBar CreateNativeControl () => new global::Android.Widget.SeekBar (Context) { Max = 1000 };

		void UpdateProgress ()
		{
			double range = Element.Maximum - Element.Minimum;
			Control.Progress = range <= 0 ? 0 : (int) ((Element.Value - Element.Minimum) / range * Control.Max);
		}

		protected override void OnElementChanged (ElementChangedEventArgs<Slider> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
			if (e.NewElement != null)
				UpdateProgress ();
			base.OnElementChanged (e);
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Slider.ValueProperty.PropertyName || e.PropertyName == Slider.MinimumProperty.PropertyName || e.PropertyName == Slider.MaximumProperty.PropertyName)
				UpdateProgress ();
			base.OnElementPropertyChanged (sender, e);
		}
	}

	/// A page's renderer: the page appears when its view goes on screen and disappears when it
	/// leaves.
	public class PageRenderer : VisualElementRenderer<Page>
	{
		public PageRenderer (Context context) : base (context) { Follow (this); }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use PageRenderer(Context) instead.")]
		public PageRenderer () { Follow (this); }

		internal static void Follow<T> (VisualElementRenderer<T> renderer) where T : Page
		{
			renderer.ViewAttachedToWindow += (s, e) => renderer.Element?.SendAppearing ();
			renderer.ViewDetachedFromWindow += (s, e) => renderer.Element?.SendDisappearing ();
		}
	}

	public class CarouselPageRenderer : VisualElementRenderer<CarouselPage>
	{
		public CarouselPageRenderer (Context context) : base (context) { PageRenderer.Follow (this); }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use CarouselPageRenderer(Context) instead.")]
		public CarouselPageRenderer () { PageRenderer.Follow (this); }
	}

	public class Platform
	{
		public static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached ("Renderer", typeof (IVisualElementRenderer), typeof (Platform), default (IVisualElementRenderer),
			propertyChanged: (bindable, oldValue, newValue) => {
				if (bindable is VisualElement ve)
					((IVisualElementController) ve).IsPlatformEnabled = newValue != null;
			});

		public static IVisualElementRenderer GetRenderer (VisualElement bindable) => (IVisualElementRenderer) bindable.GetValue (RendererProperty);

		public static void SetRenderer (VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue (RendererProperty, value);

#pragma warning disable CS0618
		[Obsolete ("CreateRenderer(VisualElement) is obsolete as of version 2.5. Please use CreateRendererWithContext(VisualElement, Context) instead.")]
		public static IVisualElementRenderer CreateRenderer (VisualElement element) => CreateRendererWithContext (element, Forms.Context);
#pragma warning restore CS0618

		/// Makes the renderer registered for the element's type (or the nearest base type), or a
		/// DefaultRenderer, and gives it the element.
		public static IVisualElementRenderer CreateRendererWithContext (VisualElement element, Context context)
		{
			var type = Registrar.Registered.GetHandlerTypeForObject (element) ?? typeof (DefaultRenderer);
			var withContext = type.GetConstructor (new [] { typeof (Context) });
			var renderer = (IVisualElementRenderer) (withContext != null ? withContext.Invoke (new object [] { context }) : Activator.CreateInstance (type));
			renderer.SetElement (element);
			return renderer;
		}

		internal static SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint)
		{
			var renderer = GetRenderer (view);
			if (renderer?.View == null)
				return new SizeRequest (Size.Zero);
			var context = renderer.View.Context;
			int Spec (double c) => double.IsPositiveInfinity (c) ? 0 : (int) context.ToPixels (c) | (int) MeasureSpecMode.AtMost;
			var size = renderer.GetDesiredSize (Spec (widthConstraint), Spec (heightConstraint));
			return new SizeRequest (new Size (context.FromPixels (size.Request.Width), context.FromPixels (size.Request.Height)),
				new Size (context.FromPixels (size.Minimum.Width), context.FromPixels (size.Minimum.Height)));
		}
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
	/// Shows the navigation page's current page; a push or pop goes through a fragment
	/// transaction, animated ones with the page transition the subclass sets up.
	public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
	{
		IVisualElementRenderer current;

		public NavigationPageRenderer (Context context) : base (context) { PageRenderer.Follow (this); }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use NavigationPageRenderer(Context) instead.")]
		public NavigationPageRenderer () { PageRenderer.Follow (this); }

		protected override bool ManageChildren => false;

		INavigationPageController Controller => Element;

		protected override void OnElementChanged (ElementChangedEventArgs<NavigationPage> e)
		{
			if (e.OldElement is INavigationPageController old) {
				old.PushRequested -= OnPushed;
				old.PopRequested -= OnPopped;
				old.PopToRootRequested -= OnPoppedToRoot;
			}
			if (e.NewElement is INavigationPageController controller) {
				controller.PushRequested += OnPushed;
				controller.PopRequested += OnPopped;
				controller.PopToRootRequested += OnPoppedToRoot;
			}
			ShowCurrentPage ();
			base.OnElementChanged (e);
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == NavigationPage.CurrentPageProperty.PropertyName)
				ShowCurrentPage ();
			base.OnElementPropertyChanged (sender, e);
		}

		void OnPushed (object sender, NavigationRequestedEventArgs e) => e.Task = OnPushAsync (e.Page, e.Animated);
		void OnPopped (object sender, NavigationRequestedEventArgs e) => e.Task = OnPopViewAsync (e.Page, e.Animated);
		void OnPoppedToRoot (object sender, NavigationRequestedEventArgs e) => e.Task = OnPopToRootAsync (e.Page, e.Animated);

		protected virtual Task<bool> OnPushAsync (Page view, bool animated) => SwitchContentAsync (view, animated, false);
		protected virtual Task<bool> OnPopViewAsync (Page page, bool animated) => SwitchContentAsync (page, animated, true);
		protected virtual Task<bool> OnPopToRootAsync (Page page, bool animated) => SwitchContentAsync (page, animated, true);

		protected virtual void SetupPageTransition (AndroidX.Fragment.App.FragmentTransaction transaction, bool isPush) { }

		/// <summary>
		/// This stub commits an empty fragment transaction and completes at once with true,
		/// ignoring the page. In Xamarin.Forms, the transaction adds or removes the page's
		/// fragment, and the task completes once the switch is done.
		/// </summary>
		Task<bool> SwitchContentAsync (Page page, bool animated, bool removed)
		{
			var transaction = new AndroidX.Fragment.App.FragmentTransaction ();
			if (animated)
				SetupPageTransition (transaction, !removed);
			transaction.Commit ();
			return Task.FromResult (true);
		}

		void ShowCurrentPage ()
		{
			var page = Element?.CurrentPage;
			if (current?.Element == page)
				return;
			if (current != null) {
				RemoveView (current.View);
				(current.Element as Page)?.SendDisappearing ();
				current = null;
			}
			if (page == null)
				return;
			current = Platform.GetRenderer (page) ?? Platform.CreateRendererWithContext (page, Context);
			AddView (current.View);
			if (IsAttachedToWindow)
				page.SendAppearing ();
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			current?.UpdateLayout ();
		}
	}
}
