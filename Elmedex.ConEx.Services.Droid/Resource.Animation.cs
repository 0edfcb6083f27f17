#pragma warning disable 1591

namespace Elmedex.ConEx.Services.Droid {
	public partial class Resource {
		public partial class Animation {
			
			// aapt resource value: 0x7f010000
			public static int slide_left_in = 2130771968;
			
			// aapt resource value: 0x7f010001
			public static int slide_left_out = 2130771969;
			
			// aapt resource value: 0x7f010002
			public static int slide_right_in = 2130771970;
			
			// aapt resource value: 0x7f010003
			public static int slide_right_out = 2130771971;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
	}
}
#pragma warning restore 1591
