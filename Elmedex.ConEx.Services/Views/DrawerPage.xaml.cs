/*
 * Code-behind for a drawer page whose binding context is an IDrawerPageModel: when the model's
 * IsDrawerVisible changes, the master view's width is animated from its current width to 0 or to
 * the model's DrawerWidth. Taps on the detail area, and on Android taps reported through the
 * messaging center, close an open drawer by running the model's toggle command, which raises the
 * property change that drives the slide. Appearing and disappearing send the matching command to a
 * visibility service singleton.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.PageModels;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Elmedex.ConEx.Domain;
using System.ComponentModel;

namespace Elmedex.ConEx.Services.Views
{
    [XamlFilePath("Views/DrawerPage.xaml")]
    public partial class DrawerPage : LeftToolbarItemsContentPage
    {
        const int HorizontalPanThreshold = 20;
        private INotifyPropertyChanged _previousBindingContext;

        public DrawerPage()
        {
            InitializeComponent();

            
            if (Device.OS == TargetPlatform.Android)
            {
                // A tap at or right of the detail view's left edge closes an open drawer and is
                // reported back as handled; taps left of that edge are ignored.
                SafeMessagingCenter.Subscribe<InteractionDetails>(this, "ApplicationTapEventRecieved", obj =>
                {
                    if (obj != null)
                    {
                        if (Model.IsDrawerVisible)
                        {
                            if (obj.X >= _detailView.Bounds.X)
                            {
                                Model.ToggleIsDrawerVisible.Execute(null);
                                SafeMessagingCenter.Send(obj, "ApplicationTapEventHandled");
                            }
                        }
                    }
                    return;
                });
            }
        }

        /// <summary>
        /// Unhooks the old context before hooking the new one, so a replaced model neither keeps
        /// this page referenced through its event nor triggers duplicate slides.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (_previousBindingContext != null)
            {
                _previousBindingContext.PropertyChanged -= BindingContext_PropertyChangedAsync;
            }
            var bindable = BindingContext as INotifyPropertyChanged;
            if (bindable != null)
            {
                bindable.PropertyChanged += BindingContext_PropertyChangedAsync;
            }
            _previousBindingContext = bindable;
        }

        /// <summary>
        /// Async void because it is an event handler; only IsDrawerVisible changes start a slide.
        /// </summary>
        private async void BindingContext_PropertyChangedAsync(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsDrawerVisible")
            {
                await SlideDrawer();
            }
        }


        void Detail_Tapped(object sender, EventArgs e)
        {
            if (!(BindingContext is IDrawerPageModel model))
                return;

            if (!model.IsDrawerVisible)
                return;

            model.ToggleIsDrawerVisible.Execute(null);
        }

        async Task SlideDrawer()
        {
            // Starting from the measured width lets a slide begin wherever the drawer currently
            // is; going from 0 to 300, an animation input of 0.5 sets WidthRequest to 150.
            var initialWidth = _masterView.Bounds.Width;
            var finalWidth = this.DrawerWidth;

            Action<double> callback = input => _masterView.WidthRequest = initialWidth + (finalWidth - initialWidth) * input;
            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
            // Runs for 250 ms at 16 ms ticks with linear easing; the finished callback completes
            // the task with the animation's cancelled flag, which releases the await.
            new Animation(callback, 0, 1, Easing.Linear).Commit(_masterView, "ChangeWidth", 16, 250, finished: (f, a) => tcs.TrySetResult(a));

           
            await tcs.Task;

        }

        /// <summary>
        /// Target width for the slide: 0 while the drawer is hidden, otherwise the model's
        /// DrawerWidth.
        /// </summary>
        double DrawerWidth
        {
            get
            {
                if (!Model.IsDrawerVisible)
                {
                    return 0;
                }

                return Model.DrawerWidth;
            }
        }

        IDrawerPageModel Model { get => BindingContext as IDrawerPageModel; }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            MapboxVisibilityService.GetInstance().ExecuteCommand(MapboxVisibilityService.Commands.GlanceViewDisplayed);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MapboxVisibilityService.GetInstance().ExecuteCommand(MapboxVisibilityService.Commands.GlanceViewHidden);
        }

    }
}
