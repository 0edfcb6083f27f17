#pragma warning disable 1591

namespace Elmedex.ConEx.Services.Droid {
	public partial class Resource {
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7f100000
			public static int util_code_provider_paths = 2131755008;
			
			// aapt resource value: 0x7f100001
			public static int xamarin_essentials_fileprovider_file_paths = 2131755009;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
