/*
 * Builds the URL that asks for a thing's metrics over the twelve calendar months before the
 * current one, read from the local clock. Each period is appended as a yyyyMM string, and the
 * reply holds a list of MetricItem.
 */
using System;
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Things;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public class GetThingMetrics
    {
        public static string BuildUrl(string thingId, string thingType)
        {
            // The first period follows "metrics=true" after a comma, so the parameter reads
            // metrics=true,202002,... .
            var url = "things/" + thingId + "?thingType=" + thingType + "&metrics=true";

            // Months 1 through 12 before now are listed and the current month is not. Example: in
            // March 2020 the list runs 202002, 202001, ..., 201903.
            for (var i = 1; i <= 12; ++i)
            {
                var monthMetric = GetPeriodForMonthsPrior(i); 
                url += "," + monthMetric;
            }

            return url;
        }

        public static string GetPeriodForMonthsPrior(int numMonthsPrior)
        {
            // AddMonths clamps the day when needed, e.g. 31 March 2020 minus one month is 29
            // February 2020, so the month is always the intended calendar month.
            var previousPeriod = DateTime.Now.AddMonths(-numMonthsPrior);
            var previousPeriodMonth = previousPeriod.Month.ToString(System.Globalization.CultureInfo.InvariantCulture);
            var previousPeriodYear =  previousPeriod.Year.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (previousPeriodMonth.Length == 1)
            {
                // add the leading "0" so that it matches the repsonse format, e.g. 201906
                previousPeriodMonth = "0" + previousPeriodMonth;
            }
            // Gives six characters for four-digit years, e.g. "2019" + "06" = "201906".
            return previousPeriodYear + previousPeriodMonth;
        }

        public class Response
        {

            [JsonProperty("metrics")]
            public List<MetricItem> Metrics { get; set; }
        }
    }

}
