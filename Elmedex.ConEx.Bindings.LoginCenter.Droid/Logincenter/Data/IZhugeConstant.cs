using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Data {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lanverix.logincenter.data']/interface[@name='ZhugeConstant']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/data/ZhugeConstant", "", "Com.Lanverix.Logincenter.Data.IZhugeConstantInvoker")]
	public partial interface IZhugeConstant : IJavaObject, IJavaPeerable {


	}
}
