/*
 * Button subclass adding a bindable Padding thickness, zero on all sides by default; nothing in
 * this class applies it to layout.
 */
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views
{
    public class EnhancedButton: Button
    {
		public static BindableProperty PaddingProperty = 
			BindableProperty.Create("Padding",
             typeof(Thickness),
             typeof(EnhancedButton),
             default(Thickness));
		
		public Thickness Padding 
		{
			get => (Thickness)GetValue(PaddingProperty);
			set => SetValue(PaddingProperty, value);
		}
		
		public EnhancedButton()
        {
        }
    }
}
