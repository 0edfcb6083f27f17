// Stands in for Xamarin.Forms.Maps' Android platform: FormsMaps.Init and the map renderer, a
// Google MapView following the Xamarin.Forms map. Nothing draws.
using Android.Content;
using Android.Gms.Maps;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Xamarin
{
    public static class FormsMaps
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Unlike the library's Init, which also initializes the Google Maps services, this stub
        /// ignores both arguments and only registers the map renderer before setting IsInitialized.
        /// </summary>
        public static void Init(global::Android.App.Activity activity, Bundle bundle)
        {
            Xamarin.Forms.Internals.Registrar.Registered.Register(typeof(Xamarin.Forms.Maps.Map), typeof(Xamarin.Forms.Maps.Android.MapRenderer));
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Maps.Android
{
    public class MapRenderer : ViewRenderer<Map, MapView>, IOnMapReadyCallback
    {
        public MapRenderer(Context context) : base(context) { }

        protected GoogleMap NativeMap { get; private set; }
        protected Map Map => Element;

        protected override void OnElementChanged(ElementChangedEventArgs<Map> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(new MapView(Context));
                Control.GetMapAsync(this);
            }
        }

        void IOnMapReadyCallback.OnMapReady(GoogleMap map)
        {
            if (NativeMap == map)
                return;
            NativeMap = map;
            OnMapReady(map);
        }

        protected virtual void OnMapReady(GoogleMap map) { }
    }
}
