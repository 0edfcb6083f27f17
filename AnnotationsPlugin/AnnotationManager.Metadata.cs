using Android.Runtime;
using Com.Mapbox.Mapboxsdk.Maps;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='AnnotationManager']"
    public partial class AnnotationManager
    {
    }
}
