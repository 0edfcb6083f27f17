// Stands in for the Android host runtime: android.graphics types that bindings name.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/PointF", DoNotGenerateAcw = true)]
	public partial class PointF : Java.Lang.Object
	{
		public PointF () { }
		public PointF (float x, float y) { X = x; Y = y; }
		protected PointF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public float X { get; set; }
		public float Y { get; set; }
	}
}
