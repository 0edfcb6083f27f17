// Stands in for Lottie.Forms' Android renderer: Init links the renderer of AnimationView into the
// app (on a phone it keeps the linker from dropping it) and registers it with the platform.
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace Lottie.Forms.Droid
{
    public class AnimationViewRenderer : ViewRenderer<AnimationView, Android.Views.View>
    {
        public AnimationViewRenderer(Context context) : base(context) { }

        public static bool Initialized { get; private set; }

        public static void Init()
        {
            Xamarin.Forms.Internals.Registrar.Registered.Register(typeof(AnimationView), typeof(AnimationViewRenderer));
            Initialized = true;
        }
    }
}
