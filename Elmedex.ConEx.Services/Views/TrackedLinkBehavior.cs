/*
 * Sends an analytics click event whenever the attached view is activated. A Button is tracked
 * through its Clicked event; any other view gets a tap gesture recognizer that is added on attach
 * and removed on detach. The behavior's binding context follows the view's, so Category and Detail
 * can be bound to the view's data. An event is sent only when Category is non-null, and
 * AnalyticsService must be set before any tracked tap.
 */
using Elmedex.ConEx.Services.Analytics;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views
{
    public class TrackedLinkBehavior : Behavior<View>
    {
        public static readonly BindableProperty CategoryProperty = BindableProperty.Create(nameof(Category), typeof(string), typeof(TrackedLinkBehavior));

        public static readonly BindableProperty DetailProperty = BindableProperty.Create(nameof(Detail), typeof(string), typeof(TrackedLinkBehavior));

        // Analytics service inject on app startup
        public static IAnalyticsService AnalyticsService { get; set; }
        
        public View AssociatedView { get; private set; }

        public string Category
        {
            get { return (string)GetValue(CategoryProperty); }
            set { SetValue(CategoryProperty, value); }
        }

        public string Detail
        {
            get { return (string)GetValue(DetailProperty); }
            set { SetValue(DetailProperty, value); }
        }

        /// <summary>
        /// Held so that detaching removes exactly the recognizer this behavior added, which means
        /// one instance serves one view at a time.
        /// </summary>
        private TapGestureRecognizer _tapGestureRecognizer;

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedView = bindable;

            // Handle label taps
            if (!(AssociatedView is Button))
            {
                // Command wraps the parameterless TrackEvent, so taps and button clicks go through
                // the same code.
                _tapGestureRecognizer = new TapGestureRecognizer { Command = new Command(TrackEvent) };
                AssociatedView.GestureRecognizers.Add(_tapGestureRecognizer);
            }
            else
            {
                ((Button)AssociatedView).Clicked += Button_Clicked;
            }
        }

        /// <summary>
        /// Behavior&lt;T&gt; routes attachment through this overload; the base call runs the View
        /// overload above, then this subscribes to context changes.
        /// </summary>
        protected override void OnAttachedTo(BindableObject bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.BindingContextChanged += Bindable_BindingContextChanged;
        }

        protected override void OnDetachingFrom(View bindable)
        {
            base.OnDetachingFrom(bindable);
            if (!(bindable is Button))
            {

                bindable.GestureRecognizers.Remove(_tapGestureRecognizer);
            }
            else
            {
                ((Button)bindable).Clicked -= Button_Clicked;
            }

            AssociatedView = null;
        }

        /// <summary>
        /// The base call runs the View overload's cleanup; the context handler is then removed
        /// here.
        /// </summary>
        protected override void OnDetachingFrom(BindableObject bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.BindingContextChanged -= Bindable_BindingContextChanged;
        }

        private void TrackEvent()
        {
            // With Category null nothing is sent; Detail may be null and is used both as the event
            // name and as click_detail.
            if (Category != null)
            {
                AnalyticsService.TrackEvent(Detail, new Dictionary<string, object>
                {
                    { "event_name", "click_action" },
                    { "event_category", Category },
                    { "click_detail", Detail }
                });
            }
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            TrackEvent();
        }

        private void Bindable_BindingContextChanged(object sender, EventArgs e)
        {
            // Sender is the attached view, so the behavior follows its context and bindings on
            // Category and Detail update with it.
            BindingContext = ((BindableObject)sender).BindingContext;
        }
    }
}
