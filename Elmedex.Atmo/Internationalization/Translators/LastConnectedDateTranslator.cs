/*
 * Describes how long ago a time was as a rounded count and a localized unit, filled into the
 * Label_LastConnected_Format string with the count as argument 0 and the unit as argument 1. It
 * steps from seconds to minutes to hours to days, moving up a unit only once the rounded count
 * reaches the limit of the smaller one.
 */
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Text;

namespace Elmedex.Atmo.Internationalization.Translators
{
	public  class LastConnectedDateTranslator : ITranslator<DateTime>
	{
		public static LastConnectedDateTranslator Instance { get; private set; }
		public static IReplicatedContentService ReplicatedContentService { get; set; }

		static LastConnectedDateTranslator()
		{
			Instance = new LastConnectedDateTranslator();
		}


		public string Translate(DateTime obj)
		{
			var baseString = ReplicatedContentService.GetString("Label_LastConnected_Format");
		    double timeValue;
			// The span is measured against UtcNow, so obj is expected in UTC; a time in the future
			// gives a negative span, which lands in the seconds branch.
			var timeSpan = DateTime.UtcNow - obj;
		    string timeIntervalString;

	        // Each step rounds first and then compares, so 59.6 seconds rounds to 60 and moves on,
	        // and 0.99 minutes rounds to 1, picking the singular minute label; likewise 23.6 hours
	        // becomes 1 day.
	        if ((timeValue = Math.Round(timeSpan.TotalSeconds)) < 60)
	        {
	            timeIntervalString = timeValue == 1
	                ? ReplicatedContentService.GetString("Label_LastConnected_Seconds_Singular")
	                : ReplicatedContentService.GetString("Label_LastConnected_Seconds");
	        }
	        else if ((timeValue = Math.Round(timeSpan.TotalMinutes)) < 60)
		    {
                timeIntervalString = timeValue == 1
                    ? ReplicatedContentService.GetString("Label_LastConnected_Minutes_Singular")
                    : ReplicatedContentService.GetString("Label_LastConnected_Minutes");
            }
		    else if ((timeValue = Math.Round(timeSpan.TotalHours)) < 24)
		    {
                timeIntervalString = timeValue == 1
                    ? ReplicatedContentService.GetString("Label_LastConnected_Hours_Singular")
                    : ReplicatedContentService.GetString("Label_LastConnected_Hours");
            }
		    else
		    {
		        timeValue = Math.Round(timeSpan.TotalDays);
                timeIntervalString = timeValue == 1
                    ? ReplicatedContentService.GetString("Label_LastConnected_Days_Singular")
                    : ReplicatedContentService.GetString("Label_LastConnected_Days");
            }

		    // Trim strips spaces around the localized unit before it is placed into the format.
		    return string.Format(baseString, timeValue, timeIntervalString.Trim());
		}
	}
}
