/*
 * Carries the data for one filter alert as settable properties with no logic: heading, message and
 * banner text, the alert type, the filter it concerns, a button label with its command, and
 * analytics strings for the alert and for its primary and default links. All properties start as
 * null or the enum default until a caller fills them.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.ViewModels.Unit;
using System.Windows.Input;

namespace Elmedex.Atmo {
    public class FilterAlertParameters {
        public string AlertMessage {
            get;
            set;
        }

        public string AlertHeading {
            get;
            set;
        }

        public string BannerMessage {
            get;
            set;
        }

        public AlertType AlertType {
            get;
            set;
        }

        /// <summary>
        /// Command and Button are set independently, so nothing here ties the button text to the
        /// command or checks either for null.
        /// </summary>
        public ICommand Command {
            get;
            set;
        }

        public ILifeLeftViewModel Filter {
            get;
            set;
        }

        public string Button {
            get;
            set;
        }

        public string AnalyticsSection {
            get;
            set;
        }

        public string AnalyticsDetail {
            get;
            set;
        }

        public string AnalyticsPrimaryLinkCategory {
            get;
            set;
        }

        public string AnalyticsPrimaryLinkDetail {
            get;
            set;
        }

        public string AnalyticsDefaultLinkCategory {
            get;
            set;
        }

        public string AnalyticsDefaultLinkDetail {
            get;
            set;
        }
    }
}
