/*
 * Opens an email composer through an ACTION_SEND intent filled with a subject and body, registered
 * as the Xamarin.Forms dependency for IEmailService.
 */
using Android.App;
using Android.Content;
using Elmedex.ConEx.Services.Droid;

[assembly: Xamarin.Forms.Dependency(typeof(EmailService))]

namespace Elmedex.ConEx.Services.Droid
{
    public class EmailService : IEmailService
    {
        /// <summary>
        /// Launches the user's preferred email application.
        /// </summary>
        public void OpenEmailClient(string subject, string body)
        {
            Intent email = new Intent(Intent.ActionSend);
            email.SetType("text/html");
            
            email.PutExtra(Intent.ExtraSubject, subject);
            email.PutExtra(Intent.ExtraHtmlText, body);
            // The body is also given as plain text for apps that ignore the HTML extra.
            email.PutExtra(Intent.ExtraText, body);

            // NewTask is needed because the activity is started from the application context
            // rather than from an activity.
            email.AddFlags(ActivityFlags.NewTask);

            Application.Context.StartActivity(email);
        }
    }
}
