// Stands in for the Android host runtime: the AndroidX fragment and app-compat types that bindings
// derive from or name.
using System;
using Android.Runtime;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
	public partial class Fragment : Java.Lang.Object
	{
		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("androidx/fragment/app/FragmentManager", DoNotGenerateAcw = true)]
	public abstract partial class FragmentManager : Java.Lang.Object
	{
		protected FragmentManager () { }
		protected FragmentManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("androidx/fragment/app/FragmentPagerAdapter", DoNotGenerateAcw = true)]
	public abstract partial class FragmentPagerAdapter : Java.Lang.Object
	{
		/// <summary>
		/// Unlike AndroidX, where FragmentPagerAdapter extends PagerAdapter and has a public
		/// constructor taking a FragmentManager, this stub derives straight from Java.Lang.Object
		/// and has only the handle constructor.
		/// </summary>
		protected FragmentPagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract int Count { get; }
		public abstract Fragment GetItem (int position);
	}
}

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public partial class AppCompatActivity : Android.App.Activity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
	public partial class Toolbar : Android.Views.ViewGroup
	{
		public Toolbar (Android.Content.Context context) : base (context) { }

		/// The toolbar's menu: its action items.
		public Android.Views.IMenu Menu { get; } = new ToolbarMenu ();
		public string NavigationContentDescription { get; set; }
		protected Toolbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
