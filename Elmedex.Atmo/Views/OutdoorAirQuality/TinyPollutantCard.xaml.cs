/*
 * Small card whose only code-behind is a bindable ShowPollutantDetails command, so a hosting page
 * can bind a command into the card.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    public partial class TinyPollutantCard : CardView
    {
        /// <summary>
        /// Defaults to null until a command is bound.
        /// </summary>
        public static readonly BindableProperty ShowPollutantDetailsProperty =
          BindableProperty.Create(nameof(ShowPollutantDetails), typeof(ICommand), typeof(TinyPollutantCard), null);

        public ICommand ShowPollutantDetails
        {
            get => (ICommand)GetValue(ShowPollutantDetailsProperty);
            set => SetValue(ShowPollutantDetailsProperty, value);
        }

        public TinyPollutantCard()
        {
            InitializeComponent();
        }
    }
}
