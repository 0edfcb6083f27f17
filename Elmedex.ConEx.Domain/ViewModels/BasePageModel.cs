using System;
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Analytics;

namespace Elmedex.ConEx.Domain.ViewModels
{
    public abstract class BasePageModel : BaseViewModel, IPageModel
    {
        /// <summary>
        /// The page section where the page is shown
        /// </summary>
        public abstract string AnalyticsSection { get; }

        /// <summary>
        /// The page detail where the page is shown
        /// </summary>
        public abstract string AnalyticsDetail{ get; }

        protected bool IsVisible { get; private set; }

        /// <summary>
        /// A dictionary of objects to be used when tracking an analytics page view
        /// </summary>
        public virtual Dictionary<string, object> AdditionalAnalyticsData { get; set; }

        /// <summary>indicates whether the page should be tracked by the analytics</summary>
        public virtual bool AnalyticsTracked => true;

        public BasePageModel()
        {
        }

        #region IPageModel Members

        public virtual void OnAppearing(object sender, EventArgs e)
        {
            IsVisible = true;
        }

        public virtual void OnDisappearing(object sender, EventArgs e)
        {
            IsVisible = false;
        }

        #endregion
    }
}
