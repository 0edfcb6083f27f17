using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/interface[@name='OnAnnotationClickListener']"
	[Register ("com/mapbox/mapboxsdk/plugins/annotation/OnAnnotationClickListener", "", "")]
	public partial interface IOnAnnotationClickListener : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/interface[@name='OnAnnotationClickListener']/method[@name='onAnnotationClick' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("onAnnotationClick", "(Lcom/mapbox/mapboxsdk/plugins/annotation/Annotation;)V", "")]
		void OnAnnotationClick (global::Java.Lang.Object t);
	}
}
