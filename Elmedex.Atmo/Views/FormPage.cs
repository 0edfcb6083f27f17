/*
 * Page that hosts a form view. On Android the form is wrapped in a scroll view, and on other
 * platforms it becomes the page content directly. Every set of Form swaps the content, and the
 * single scroll view made in the constructor is reused for each form.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class FormPage : ContentPage
    {
        readonly ScrollView _droidScrollView;
        View _form;

        public static readonly BindableProperty CancelsTouchesInViewProperty = BindableProperty.Create(
        propertyName: "CancelsTouchesInView",
        returnType: typeof(bool),
        declaringType: typeof(FormPage),
        defaultValue: true,
        defaultBindingMode: BindingMode.TwoWay);

        public bool CancelsTouchesInView
        {
            get { return (bool)GetValue(CancelsTouchesInViewProperty); }
            set { SetValue(CancelsTouchesInViewProperty, value); }
        }

        public FormPage()
        {
            // Content starts as the empty scroll view, so on every platform the page has content
            // before Form is set.
            _droidScrollView = new ScrollView();
            Content = _droidScrollView;
        }

        public View Form
        {
            get { return _form; }
            set
            {
                _form = value;
                SetContent();
            }
        }

        void SetContent()
        {
            // The platform is checked on every set, and on Android the same scroll view is
            // re-assigned as Content each time.
            if (Device.OS == TargetPlatform.Android)
            {
                _droidScrollView.Content = _form;
                Content = _droidScrollView;
            }
            else
            {
                Content = _form;
            }
        }
    }
}
