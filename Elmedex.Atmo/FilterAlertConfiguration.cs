/*
 * Holds internal settings for filter alerts, grouped by three conditions: filter missing, filter
 * at or below 0 percent, and filter at or below 10 percent. Each condition has its own alert type,
 * and optional button text and command overrides. The missing and 0 percent conditions also have
 * their own titles and messages, as does the 10 percent condition. There is one analytics detail
 * string and two banner texts. The class only stores values; it computes no percentages and picks
 * no condition.
 */
using System.Windows.Input;
using Elmedex.Atmo.Domain.Enums;

namespace Elmedex.Atmo {
    internal class FilterAlertConfiguration {
        public string FilterMissingTitle {
            get;set;
        }
        public string FilterMissingMessage {
            get;set;
        }

        public string FilterAtOrBelow0PercentTitle {
            get; set;
        }

        public string FilterAtOrBelow10PercentTitle {
            get;set;
        }

        public string FilterAtOrBelow0PercentMessage {
            get;set;
        }

        public string FilterAtOrBelow10PercentMessage {
            get; set;
        }
        /// <summary>
        /// The at-or-below cases share one replacement banner, while a missing filter has its own
        /// banner.
        /// </summary>
        public string FilterNeedsReplacementBanner {
            get; set;
        }
        public string FilterMissingBanner {
            get; set;
        }
        public AlertType FilterAtOrBelow0Percent {
            get;set;
        }
        public AlertType FilterAtOrBelow10Percent {
            get; set;
        }
        public AlertType FilterMissing {
            get; set;
        }

        public string AnalyticsDetail {
            get; set;
        }

        /// <summary>
        /// The three override pairs default to null, and nothing here requires a button override to
        /// come with a matching command override.
        /// </summary>
        public string FilterAtOrBelow0PercentButtonOverride {
            get;set;
        }

        public string FilterAtOrBelow10PercentButtonOverride {
            get; set;
        }

        public string FilterMissingButtonOverride {
            get; set;
        }

        public ICommand FilterAtOrBelow0PercentCommandOverride {
            get;set;
        }

        public ICommand FilterAtOrBelow10PercentCommandOverride {
            get;set;
        }

        public ICommand FilterMissingCommandOverride {
            get; set;
        }
    }
}
