// Stands in for Xamarin.Forms' Android platform: FormsAppCompatActivity, the activity that hosts a
// Xamarin.Forms application. LoadApplication makes it the current application and puts its main
// page on screen (laid out to the screen), again whenever the main page changes. A modal page the
// application pushes goes on screen over the page on top, which disappears first, and appears once
// shown; a popped one disappears, leaves the screen, and the page then on top appears, as the
// platform's modal navigation does. The activity's lifecycle starts, sleeps and resumes the application.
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
				this.application.ModalPushing -= OnModalPushing;
				this.application.ModalPushed -= OnModalPushed;
				this.application.ModalPopping -= OnModalPopping;
				this.application.ModalPopped -= OnModalPopped;
			}
			this.application = application ?? throw new ArgumentNullException (nameof (application));
			global::Xamarin.Forms.Application.Current = application;
			application.PropertyChanged += OnApplicationPropertyChanged;
			application.ModalPushing += OnModalPushing;
			application.ModalPushed += OnModalPushed;
			application.ModalPopping += OnModalPopping;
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

		void OnModalPushing (object sender, ModalPushingEventArgs e) => TopPage?.SendDisappearing ();

		void OnModalPushed (object sender, ModalPushedEventArgs e)
		{
			var renderer = Platform.GetRenderer (e.Modal) ?? Platform.CreateRendererWithContext (e.Modal, this);
			modalRenderers.Add (renderer);
			Show (renderer);
			e.Modal.SendAppearing ();
		}

		void OnModalPopping (object sender, ModalPoppingEventArgs e)
		{
			if (!e.Cancel)
				e.Modal.SendDisappearing ();
		}

		void OnModalPopped (object sender, ModalPoppedEventArgs e)
		{
			var renderer = modalRenderers.FirstOrDefault (r => r.Element == e.Modal);
			if (renderer != null) {
				modalRenderers.Remove (renderer);
				screen.RemoveView (renderer.View);
				renderer.Dispose ();
			}
			TopPage?.SendAppearing ();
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
