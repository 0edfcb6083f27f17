/*
 * Shows terms and conditions in a web view and sends every link whose URL starts with "http" (any
 * case, so https too) outside the app.
 */
using System;
using Elmedex.Atmo.PageModels.Global;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class AgreementPage : ContentPage
    {
        public AgreementPage()
        {
            InitializeComponent();

            wvTermsAndConditions.Navigating += (object sender, WebNavigatingEventArgs e) =>
            {
                var url = e.Url;
                if (url.StartsWith("http", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Cancelling first stops the web view from loading the page itself; the system
                    // then opens the URL.
                    e.Cancel = true;
                    Device.OpenUri(new System.Uri(url));
                    return;
                }
            };
        }
    }
}
