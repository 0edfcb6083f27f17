/*
 * Decides when to ask the signed-in user for survey feedback. Each survey event id has a rule row
 * (SurveyEventRules: Rule = how many times the event must happen, DisplayPeriod = days to wait
 * after a survey was taken) and a per-user row (SurveyEventInfo: count since the last prompt, when
 * the survey was last taken, whether to ask again). An event without a rule never prompts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Models.Analytics;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.Analytics
{
    public class SurveyLogicService : ISurveyLogicService
    {
        private readonly ISession _session;
        private readonly BaseContext _context;
        private readonly IAnalyticsService _analyticsService;

        public SurveyLogicService(ISession session, BaseContext context, IAnalyticsService analyticsService)
        {
            _session = session;
            _context = context;
            _analyticsService = analyticsService;
        }

        public bool ShouldDisplaySurvey(string eventID)
        {
            var rule = _session.Query<SurveyEventRules>().FirstOrDefault(x => x.EventId == eventID);
            var info = GetInfo(eventID);
            if (rule == null || info == null || !info.AskAgain)
            {
                return false;
            }

            return info.Count >= rule.Rule && (DateTime.UtcNow - info.LastViewed).TotalDays >= rule.DisplayPeriod;
        }

        /// <summary>
        /// Called once the prompt is answered: the count starts again, and a survey that was
        /// displayed starts the waiting period.
        /// </summary>
        public void UpdateSurveyEventInfo(string eventID, bool displayed = false, bool askAgain = true)
        {
            var info = GetOrCreateInfo(eventID);
            info.Count = 0;
            info.AskAgain = askAgain;
            if (displayed)
            {
                info.LastViewed = DateTime.UtcNow;
            }
            _session.Update(info);
        }

        public void SurveyAnalytics(string eventID, bool viewed = false)
        {
            _analyticsService.TrackEvent("survey_prompt", new Dictionary<string, object>
            {
                {"event_category", "survey"},
                {"event_name", viewed ? "survey viewed" : "survey declined"},
                {"survey_event", eventID}
            });
        }

        public void IncrementEventCount(string eventID)
        {
            var info = GetOrCreateInfo(eventID);
            info.Count++;
            _session.Update(info);
        }

        private string PartyId => _context.PartyId ?? string.Empty;

        private SurveyEventInfo GetInfo(string eventID)
        {
            var partyId = PartyId;
            return _session.Query<SurveyEventInfo>().FirstOrDefault(x => x.EventId == eventID && x.PartyId == partyId);
        }

        private SurveyEventInfo GetOrCreateInfo(string eventID)
        {
            return GetInfo(eventID) ?? _session.Save(new SurveyEventInfo
            {
                Id = Guid.NewGuid(),
                EventId = eventID,
                PartyId = PartyId,
                AskAgain = true,
                LastViewed = DateTime.MinValue
            });
        }
    }
}
