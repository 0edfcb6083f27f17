// Stands in for Xamarin.Forms' Android platform: Forms.Init and the platform services it gives
// Xamarin.Forms. There is no screen: a single dedicated thread with its own queue and
// SynchronizationContext stands in for the Android main thread; timers, the animation ticker and
// BeginInvokeOnMainThread post to it. Renderers and effects exported by the app's assemblies are
// registered as on a phone.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

namespace Xamarin.Forms
{
	public static class Forms
	{
		static readonly object gate = new object ();

		public static bool IsInitialized { get; private set; }

		[Obsolete ("Context is obsolete as of version 2.5. Please use a local context instead.")]
		public static Context Context { get; private set; }

		public static void SetFlags (params string [] flags) => Device.SetFlags (flags);

		public static void Init (Context activity, Bundle bundle)
		{
			lock (gate) {
				Context = activity;
				if (IsInitialized)
					return;
				MainThread.Start ();
				Device.PlatformServices = new AndroidPlatformServices ();
				Device.Info = new AndroidDeviceInfo (activity);
				var metrics = activity.Resources.DisplayMetrics;
				Device.SetIdiom (Math.Min (metrics.WidthPixels, metrics.HeightPixels) / metrics.Density >= 600 ? TargetIdiom.Tablet : TargetIdiom.Phone);
				DependencyService.Register<ISystemResourcesProvider, ResourcesProvider> ();
				Registrar.Registered.Register (typeof (Label), typeof (LabelRenderer));
				Registrar.Registered.Register (typeof (Button), typeof (ButtonRenderer));
				Registrar.Registered.Register (typeof (Entry), typeof (EntryRenderer));
				Registrar.Registered.Register (typeof (Slider), typeof (SliderRenderer));
				Registrar.Registered.Register (typeof (Picker), typeof (PickerRenderer));
				Registrar.Registered.Register (typeof (Page), typeof (PageRenderer));
				Registrar.Registered.Register (typeof (NavigationPage), typeof (NavigationPageRenderer));
				Registrar.Registered.Register (typeof (CarouselPage), typeof (CarouselPageRenderer));
				Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute), typeof (ExportCellAttribute), typeof (ExportImageSourceHandlerAttribute), typeof (ExportFontAttribute) });
				IsInitialized = true;
			}
		}
	}

	/// The main thread: runs posted work one item at a time, in order.
	static class MainThread
	{
		static readonly BlockingCollection<(SendOrPostCallback Callback, object State)> queue = new BlockingCollection<(SendOrPostCallback, object)> ();
		static Thread thread;

		public static bool IsCurrent => Thread.CurrentThread == thread;

		public static void Start ()
		{
			if (thread != null)
				return;
			thread = new Thread (Loop) { IsBackground = true, Name = "main" };
			thread.Start ();
		}

		public static void Post (SendOrPostCallback callback, object state) => queue.Add ((callback, state));

		static void Loop ()
		{
			SynchronizationContext.SetSynchronizationContext (new MainThreadContext ());
			foreach (var (callback, state) in queue.GetConsumingEnumerable ()) {
				try {
					callback (state);
				} catch (Exception e) {
					// An exception escaping work on the main thread ends an app on a phone; here it is
					// reported as logcat would and the thread goes on.
					Console.Error.WriteLine ("E/AndroidRuntime: FATAL EXCEPTION: main\n" + e);
				}
			}
		}

		sealed class MainThreadContext : SynchronizationContext
		{
			public override void Post (SendOrPostCallback d, object state) => MainThread.Post (d, state);

			public override void Send (SendOrPostCallback d, object state)
			{
				if (IsCurrent) {
					d (state);
					return;
				}
				using (var done = new ManualResetEventSlim ()) {
					Exception error = null;
					MainThread.Post (_ => {
						try { d (state); } catch (Exception e) { error = e; } finally { done.Set (); }
					}, null);
					done.Wait ();
					if (error != null)
						throw error;
				}
			}

			public override SynchronizationContext CreateCopy () => this;
		}
	}

	sealed class AndroidPlatformServices : IPlatformServices
	{
		static readonly HttpClient http = new HttpClient ();

		public bool IsInvokeRequired => !MainThread.IsCurrent;
		public string RuntimePlatform => Device.Android;
		/// <summary>
		/// This stub always reports Light, unlike Xamarin.Forms on Android, which reads the
		/// night-mode flag of the app's configuration and can report Dark.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread (Action action) => MainThread.Post (_ => action (), null);

		public Ticker CreateTicker () => new AndroidTicker ();

		/// The app's assemblies: those loaded and those they reference, as a phone loads them all.
		public Assembly [] GetAssemblies ()
		{
			var found = new Dictionary<string, Assembly> ();
			var pending = new Queue<Assembly> (AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic));
			while (pending.Count > 0) {
				var a = pending.Dequeue ();
				if (!found.TryAdd (a.FullName, a))
					continue;
				foreach (var r in a.GetReferencedAssemblies ()) {
					if (found.ContainsKey (r.FullName) || r.Name.StartsWith ("System", StringComparison.Ordinal) || r.Name.StartsWith ("Microsoft", StringComparison.Ordinal) || r.Name == "netstandard" || r.Name == "mscorlib")
						continue;
					try {
						pending.Enqueue (Assembly.Load (r));
					} catch (IOException) {
					} catch (BadImageFormatException) {
					}
				}
			}
			return found.Values.ToArray ();
		}

		public string GetHash (string input) => GetMD5Hash (input);

		public string GetMD5Hash (string input)
		{
			var bytes = MD5.HashData (Encoding.UTF8.GetBytes (input));
			return string.Concat (bytes.Select (b => b.ToString ("x2")));
		}

		/// Android's text sizes in dp (the Material type scale).
		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size) {
			case NamedSize.Micro: return 10;
			case NamedSize.Small: return 14;
			case NamedSize.Medium: return 18;
			case NamedSize.Large: return 22;
			case NamedSize.Body: return 16;
			case NamedSize.Caption: return 12;
			case NamedSize.Header: return 96;
			case NamedSize.Subtitle: return 16;
			case NamedSize.Title: return 24;
			default: return typeof (Button).IsAssignableFrom (targetElementType) || typeof (Label).IsAssignableFrom (targetElementType) ? 14 : 18;
			}
		}

		/// This host has no system colors by name.
		public Color GetNamedColor (string name) => Color.Default;

		public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
		{
			var response = await http.GetAsync (uri, cancellationToken).ConfigureAwait (false);
			if (!response.IsSuccessStatusCode)
				return null;
			return await response.Content.ReadAsStreamAsync ().ConfigureAwait (false);
		}

		public IIsolatedStorageFile GetUserStoreForApplication () => new AppStorage ();

		public void OpenUriAction (Uri uri)
		{
			var intent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (uri.OriginalString));
			intent.AddFlags (ActivityFlags.NewTask);
#pragma warning disable CS0618
			(Forms.Context ?? Android.App.Application.Context).StartActivity (intent);
#pragma warning restore CS0618
		}

		/// Runs the callback on the main thread after each interval until it returns false.
		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer (_ => MainThread.Post (__ => {
				if (callback ())
					timer.Change (interval, Timeout.InfiniteTimeSpan);
				else
					timer.Dispose ();
			}, null));
			timer.Change (interval, Timeout.InfiniteTimeSpan);
		}

		public void QuitApplication ()
		{
#pragma warning disable CS0618
			(Forms.Context as Android.App.Activity)?.Finish ();
#pragma warning restore CS0618
		}

		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint)
			=> Platform.Android.Platform.GetNativeSize (view, widthConstraint, heightConstraint);
	}

	/// Sends animation frames (every 16 ms) on the main thread while animations run.
	sealed class AndroidTicker : Ticker
	{
		Timer timer;

		protected override void EnableTimer ()
		{
			timer ??= new Timer (_ => MainThread.Post (__ => SendSignals (), null), null, 16, 16);
		}

		protected override void DisableTimer ()
		{
			timer?.Dispose ();
			timer = null;
		}
	}

	sealed class AndroidDeviceInfo : DeviceInfo
	{
		readonly Context context;

		public AndroidDeviceInfo (Context context) { this.context = context; }

		public override Size PixelScreenSize {
			get {
				var m = context.Resources.DisplayMetrics;
				return new Size (m.WidthPixels, m.HeightPixels);
			}
		}

		public override Size ScaledScreenSize {
			get {
				var m = context.Resources.DisplayMetrics;
				return new Size (m.WidthPixels / m.Density, m.HeightPixels / m.Density);
			}
		}

		public override double ScalingFactor => context.Resources.DisplayMetrics.Density;
	}

	/// The device styles Xamarin.Forms asks the platform for: text styles at the platform's sizes.
	public sealed class ResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources ()
		{
			Style Text (NamedSize size) => new Style (typeof (Label)) {
				Setters = { new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize (size, typeof (Label)) } },
			};
			return new ResourceDictionary {
				[Device.Styles.TitleStyleKey] = Text (NamedSize.Title),
				[Device.Styles.SubtitleStyleKey] = Text (NamedSize.Subtitle),
				[Device.Styles.BodyStyleKey] = Text (NamedSize.Body),
				[Device.Styles.CaptionStyleKey] = Text (NamedSize.Caption),
				[Device.Styles.ListItemTextStyleKey] = Text (NamedSize.Medium),
				[Device.Styles.ListItemDetailTextStyleKey] = Text (NamedSize.Small),
			};
		}
	}

	/// The app's private files folder.
	sealed class AppStorage : IIsolatedStorageFile
	{
		static string Root {
			get {
				var root = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "android-data", Android.Host.AndroidDevice.PackageName, "files");
				Directory.CreateDirectory (root);
				return root;
			}
		}

		static string Full (string path) => Path.Combine (Root, path);

		public Task CreateDirectoryAsync (string path) => Task.FromResult (Directory.CreateDirectory (Full (path)));
		public Task<bool> GetDirectoryExistsAsync (string path) => Task.FromResult (Directory.Exists (Full (path)));
		public Task<bool> GetFileExistsAsync (string path) => Task.FromResult (File.Exists (Full (path)));
		public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) => Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (Full (path))));
		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) => Task.FromResult<Stream> (new FileStream (Full (path), mode, access));
		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream> (new FileStream (Full (path), mode, access, share));
	}
}
