/*
 * Contract for showing a feedback survey to the user.
 */
namespace Elmedex.ConEx.Services.Analytics
{
    public interface IFeedbackService
    {
         void DisplaySurvey();
    }
}
