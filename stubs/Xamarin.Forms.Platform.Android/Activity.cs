// Stands in for Xamarin.Forms' Android platform: FormsAppCompatActivity, the activity that hosts a
// Xamarin.Forms application. LoadApplication makes it the current application and puts its main
// page on screen (laid out to the screen), again whenever the main page changes; the activity's
// lifecycle starts, sleeps and resumes the application.
using System;
using System.ComponentModel;
using Android.Runtime;
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AppCompatActivity
	{
		global::Xamarin.Forms.Application application;
		IVisualElementRenderer mainRenderer;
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
			if (this.application != null)
				this.application.PropertyChanged -= OnApplicationPropertyChanged;
			this.application = application ?? throw new ArgumentNullException (nameof (application));
			global::Xamarin.Forms.Application.Current = application;
			application.PropertyChanged += OnApplicationPropertyChanged;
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
			SetContentView (mainRenderer?.View);
			old?.Dispose ();
			if (page == null)
				return;
			var metrics = Resources.DisplayMetrics;
			page.Layout (new Rectangle (0, 0, metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density));
			mainRenderer.UpdateLayout ();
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
