// Stands in for AndroidX appcompat's check box, core's ContextCompat and the view pager, as app
// renderers call them. Nothing draws.
using Android.Content;
using Android.Graphics.Drawables;

namespace AndroidX.AppCompat.Widget
{
	public class AppCompatCheckBox : Android.Widget.CheckBox
	{
		public AppCompatCheckBox (Context context) : base (context) { }

		public Android.Content.Res.ColorStateList SupportButtonTintList { get => ButtonTintList; set => ButtonTintList = value; }
	}
}

namespace AndroidX.Core.Content
{
	public static class ContextCompat
	{
		public static Drawable GetDrawable (Context context, int id) => context.Resources.GetDrawable (id, null);
	}
}

namespace AndroidX.ViewPager.Widget
{
	/// Pages side by side, one in view at a time.
	public class ViewPager : Android.Views.ViewGroup
	{
		public ViewPager (Context context) : base (context) { }

		public int CurrentItem { get; set; }
	}
}
