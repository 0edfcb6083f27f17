/*
 * Contract for opening an email client with a given subject and body.
 */
namespace Elmedex.ConEx.Services
{
    public interface IEmailService
    {
        void OpenEmailClient(string subject, string body);
    }
}
