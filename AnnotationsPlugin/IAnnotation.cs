using System;
using Android.Runtime;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/interface[@name='Annotation']"
    public partial interface IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/interface[@name='Annotation']/method[@name='getJsonData' and count(parameter)=0]"
        [Register("getJsonData", "()Ljava/lang/String;", "GetGetJsonDataHandler:Com.Mapbox.Mapboxsdk.Plugins.Annotation.IAnnotationInvoker, AnnotationsPlugin")]
        string JsonData { get; }

    }

}
