/*
 * Sets the native entry's left and right padding from the element's PaddingLeft and PaddingRight,
 * converted from dp to whole pixels, and keeps the native top and bottom padding. It is applied
 * when the element first attaches and again whenever either property changes.
 */
using System.ComponentModel;
using Elmedex.Atmo.Views;
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(PaddableEntry), typeof(Elmedex.Atmo.Droid.Renderers.PaddableEntryRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class PaddableEntryRenderer : Xamarin.Forms.Platform.Android.EntryRenderer
    {
        readonly Context _context;

        PaddableEntry _paddableEntry;

        public PaddableEntryRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            // Only the first attachment sets up the entry; a renderer reused for another element
            // skips this.
            if (e.OldElement != null || Element == null)
            {
                return;
            }

            _paddableEntry = e.NewElement as PaddableEntry;
            AdjustPadding();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // nameof yields just the property name, such as "PaddingLeft", which matches the
            // change notification.
            if (e.PropertyName == nameof(_paddableEntry.PaddingLeft) || e.PropertyName == nameof(_paddableEntry.PaddingRight))
            {
                AdjustPadding();
            }
        }

        void AdjustPadding()
        {
            var density = _context.Resources.DisplayMetrics.Density;
            // The product is truncated to an int; for example, 5 dp at density 2.625 gives 13 px.
            // When the converted value is null, the current native padding is kept.
            var leftPadding = (int?)(_paddableEntry.PaddingLeft * density) ?? Control.PaddingLeft;
            var rightPadding = (int?)(_paddableEntry.PaddingRight * density) ?? Control.PaddingRight;
            var topPadding = Control.PaddingTop;
            var bottomPadding = Control.PaddingBottom;

            Control.SetPadding(leftPadding, topPadding, rightPadding, bottomPadding);
        }
    }
}
