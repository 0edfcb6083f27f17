// Stands in for Xamarin.Forms' Android platform: FormsAppCompatActivity, the activity that hosts a
// Xamarin.Forms application. LoadApplication makes it the current application and puts its main
// page on screen (laid out to the screen), again whenever the main page changes; a modal page the
// application pushes is put on screen over it and taken away when popped, the page beneath
// disappearing and appearing again; the activity's lifecycle starts, sleeps and resumes the application.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AppCompatActivity
	{
		global::Xamarin.Forms.Application application;
		IVisualElementRenderer mainRenderer;
		readonly List<IVisualElementRenderer> modalRenderers = new List<IVisualElementRenderer> ();
		FrameLayout screen;
		bool started, paused;

		protected FormsAppCompatActivity () { }
		protected FormsAppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// The app's layout resources for the navigation toolbar and the tab bar.
		public static int ToolbarResource { get; set; }
		public static int TabLayoutResource { get; set; }

		/// The page on screen.
		public Page MainPage => mainRenderer?.Element as Page;

		protected void LoadApplication (global::Xamarin.Forms.Application application)
		{
			if (!Forms.IsInitialized)
				throw new InvalidOperationException ("Call Forms.Init (Activity, Bundle) before LoadApplication");
			if (this.application != null) {
				this.application.PropertyChanged -= OnApplicationPropertyChanged;
				this.application.ModalPushed -= OnModalPushed;
				this.application.ModalPopped -= OnModalPopped;
			}
			this.application = application ?? throw new ArgumentNullException (nameof (application));
			global::Xamarin.Forms.Application.Current = application;
			application.PropertyChanged += OnApplicationPropertyChanged;
			application.ModalPushed += OnModalPushed;
			application.ModalPopped += OnModalPopped;
			SetMainPage ();
		}

		void OnApplicationPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof (global::Xamarin.Forms.Application.MainPage))
				SetMainPage ();
		}

		void SetMainPage ()
		{
			var page = application.MainPage;
			if (mainRenderer?.Element == page)
				return;
			var old = mainRenderer;
			mainRenderer = page == null ? null : Platform.GetRenderer (page) ?? Platform.CreateRendererWithContext (page, this);
			if (screen == null)
				SetContentView (screen = new FrameLayout (this));
			// The new main page takes the screen alone: the old one and the modals over it leave.
			screen.RemoveAllViews ();
			Show (mainRenderer);
			old?.Dispose ();
			foreach (var modal in modalRenderers)
				modal.Dispose ();
			modalRenderers.Clear ();
		}

		/// Puts a page's renderer on screen, over what is there, and lays the page out to the screen.
		void Show (IVisualElementRenderer renderer)
		{
			if (renderer == null)
				return;
			screen.AddView (renderer.View);
			var metrics = Resources.DisplayMetrics;
			renderer.Element.Layout (new Rectangle (0, 0, metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density));
			renderer.UpdateLayout ();
		}

		/// The page on top: the last modal, else the main page.
		Page TopPage => (modalRenderers.LastOrDefault () ?? mainRenderer)?.Element as Page;

		void OnModalPushed (object sender, ModalPushedEventArgs e)
		{
			TopPage?.SendDisappearing ();
			var renderer = Platform.GetRenderer (e.Modal) ?? Platform.CreateRendererWithContext (e.Modal, this);
			modalRenderers.Add (renderer);
			Show (renderer);
		}

		void OnModalPopped (object sender, ModalPoppedEventArgs e)
		{
			var renderer = modalRenderers.FirstOrDefault (r => r.Element == e.Modal);
			if (renderer != null) {
				modalRenderers.Remove (renderer);
				screen.RemoveView (renderer.View);
				renderer.Dispose ();
			}
			// The page now on top appears once the pop is done, as the platform's pop animation ends.
			Device.BeginInvokeOnMainThread (() => TopPage?.SendAppearing ());
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			if (started)
				return;
			started = true;
			application?.SendStart ();
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			paused = true;
			application?.SendSleep ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (!paused)
				return;
			paused = false;
			application?.SendResume ();
		}
	}
}
