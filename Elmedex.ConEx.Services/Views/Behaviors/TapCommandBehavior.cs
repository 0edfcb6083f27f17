/*
 * Turns taps on any view into a bindable command: while attached, the behavior keeps a tap gesture
 * recognizer on the view whose command is this behavior's Command, so setting a new Command takes
 * effect on the next tap.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views.Behaviors
{
    public class TapCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TapCommandBehavior), propertyChanged: OnCommandChanged);

        readonly TapGestureRecognizer _tapGestureRecognizer = new TapGestureRecognizer();

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.GestureRecognizers.Add(_tapGestureRecognizer);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.GestureRecognizers.Remove(_tapGestureRecognizer);
        }

        static void OnCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TapCommandBehavior)bindable)._tapGestureRecognizer.Command = (ICommand)newValue;
        }
    }
}
