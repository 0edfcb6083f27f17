/*
 * Label with a bindable cap on the number of displayed lines, holding 1000 when nothing is set.
 */
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views
{
    public class MaxLinesLabel : Label
    {
        public static readonly BindableProperty MaxNumberOfLinesProperty =
          BindableProperty.Create(nameof(MaxNumberOfLines), typeof(int), typeof(MaxLinesLabel), 1000);

        public int MaxNumberOfLines
        {
            get { return (int)GetValue(MaxNumberOfLinesProperty); }
            set { SetValue(MaxNumberOfLinesProperty, value); }
        }
    }
}
