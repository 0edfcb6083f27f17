/*
 * Contract for deciding when to show a survey for an event id, and for keeping its display,
 * analytics and occurrence counts.
 */
namespace Elmedex.ConEx.Services.Analytics
{
   public interface ISurveyLogicService
    {
        bool ShouldDisplaySurvey(string eventID);

        void UpdateSurveyEventInfo(string eventID, bool displayed = false, bool askAgain = true);

        void SurveyAnalytics(string eventID, bool viewed = false);

        void IncrementEventCount(string eventID);
    }
}
