// Stands in for the Android host runtime: android.view and android.widget types that bindings
// name. Nothing draws here; views only keep what callers set.
using System;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		/// <summary>
		/// Only stores the context, unlike Mono.Android, whose constructor also creates the Java
		/// view through JNI; no Java-side view is made here.
		/// </summary>
		public View (Android.Content.Context context) { Context = context; }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Gives back the context passed to the constructor, not a value read from Java as in
		/// Mono.Android.
		/// </summary>
		public Android.Content.Context Context { get; }

		[Register ("android/view/View$OnClickListener", "", "")]
		public partial interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}

		[Register ("android/view/View$OnLongClickListener", "", "")]
		public partial interface IOnLongClickListener : IJavaObject
		{
			bool OnLongClick (View v);
		}
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View
	{
		protected ViewGroup (Android.Content.Context context) : base (context) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/view/ViewStub", DoNotGenerateAcw = true)]
	public sealed partial class ViewStub : View
	{
		public ViewStub (Android.Content.Context context) : base (context) { }
		internal ViewStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public abstract partial class Window : Java.Lang.Object
	{
		protected Window () { }
		protected Window (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Widget
{
	using Android.Views;

	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract partial class AdapterView : ViewGroup
	{
		protected AdapterView (Android.Content.Context context) : base (context) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/widget/AdapterView$OnItemClickListener", "", "")]
		public partial interface IOnItemClickListener : IJavaObject
		{
			void OnItemClick (AdapterView parent, View view, int position, long id);
		}

		[Register ("android/widget/AdapterView$OnItemLongClickListener", "", "")]
		public partial interface IOnItemLongClickListener : IJavaObject
		{
			bool OnItemLongClick (AdapterView parent, View view, int position, long id);
		}

		[Register ("android/widget/AdapterView$OnItemSelectedListener", "", "")]
		public partial interface IOnItemSelectedListener : IJavaObject
		{
			void OnItemSelected (AdapterView parent, View view, int position, long id);
			void OnNothingSelected (AdapterView parent);
		}
	}

	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public partial class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Android.Content.Context context) : base (context) { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/Toast", DoNotGenerateAcw = true)]
	public partial class Toast : Java.Lang.Object
	{
		protected Toast (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
