/*
 * Entry with two extra bindable properties holding optional left and right padding as whole
 * numbers; the class itself stores them and adds no behaviour.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class PaddableEntry : Entry
    {
        /// <summary>
        /// Nullable, so null (the default) is distinct from an explicit 0. No change callback is
        /// registered, so setting either value triggers nothing in this class.
        /// </summary>
        public static readonly BindableProperty PaddingLeftProperty =
            BindableProperty.Create(
                propertyName: "PaddingLeft",
                returnType: typeof(int?),
                declaringType: typeof(PaddableEntry),
                defaultValue: null,
                defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty PaddingRightProperty =
            BindableProperty.Create(
                propertyName: "PaddingRight",
                returnType: typeof(int?),
                declaringType: typeof(PaddableEntry),
                defaultValue: null,
                defaultBindingMode: BindingMode.TwoWay);

        public int? PaddingLeft
        {
            get { return (int?)GetValue(PaddingLeftProperty); }
            set { SetValue(PaddingLeftProperty, value); }
        }

        public int? PaddingRight
        {
            get { return (int?)GetValue(PaddingRightProperty); }
            set { SetValue(PaddingRightProperty, value); }
        }

        public PaddableEntry() : base()
        {

        }
    }
}
