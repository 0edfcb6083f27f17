/*
 * Outcome carriers for survey setup and targeting; internal setters let only this assembly fill
 * them, while callers read results and invoke the recording actions.
 */
using System;

namespace Elmedex.ConEx.Services.Qualtrics.Models
{
    public class InitializationResult
    {
        public bool Passed { get; internal set; }
        public string Message { get; internal set; }
    }

    public class TargetingResult
    {
        public bool Passed { get; internal set; }
        public string SurveyUrl { get; internal set; }
        public Exception Error { get; internal set;  }
        public Action RecordImpression { get; internal set; }
        public Action RecordClick { get; internal set; }
    }
}
