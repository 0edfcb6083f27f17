using System;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Global
{
    /// <summary>
    /// Global tablet page model.
    /// </summary>
    public class GlobalTabletPageModel : AtmoPageModel
    {
        /// <summary>
        /// Detail page model.
        /// </summary>
        private IPageModel _detail;

        /// <summary>
        /// Gets a value indicating whether this instance is analytics tracked.
        /// </summary>
        public override bool AnalyticsTracked => false;

        /// <summary>
        /// Gets the analytics section.
        /// </summary>
        public override string AnalyticsSection => "settings";

        /// <summary>
        /// Gets the analytics detail.
        /// </summary>
        public override string AnalyticsDetail => "";

        /// <summary>
        /// Gets the navigation menu.
        /// </summary>
        /// <value>The menu.</value>
        public NavigationMenuPageModel NavigationMenu { get; private set; }

        /// <summary>
        /// Gets or sets the detail.
        /// </summary>
        /// <value>The detail.</value>
        public IPageModel Detail
        {
            get
            {
                return this._detail;
            }

            set
            {
                var previous = this._detail;
                if (this.SetProperty(ref this._detail, value))
                {
                    previous?.OnDisappearing(this, EventArgs.Empty);
                    this.Detail?.OnAppearing(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the GlobalTabletPageModel class.
        /// </summary>
        /// <param name="navigator">The navigator instance.</param>
        /// <param name="alertService">The alert service instance.</param>
        /// <param name="analyticsService">Analytics service.</param>
        /// <param name="replicatedContentService">Replicated content service.</param>
        /// <param name="createCommand">The command factory instance.</param>
        /// <param name="navigationMenu">The navigation menu.</param>
        public GlobalTabletPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IAsyncCommandFactory createCommand,
            NavigationMenuPageModel navigationMenu)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            this.NavigationMenu = navigationMenu;
        }

        /// <summary>
        /// Presents the specified page.
        /// </summary>
        /// <typeparam name="T">IPageModel type.</typeparam>
        public void Present<T>()
            where T : class, IPageModel
        {
            this.Detail = this.Resolve<T>();
        }

        /// <summary>
        /// Presents the specified page.
        /// </summary>
        /// <param name="pageModel">Page model.</param>
        public void Present(IPageModel pageModel)
        {
            this.Detail = pageModel;
        }

        /// <inheritdoc/>
        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            this.Detail?.OnAppearing(sender, e);
        }

        /// <inheritdoc/>
        public override void OnDisappearing(object sender, EventArgs e)
        {
            this.Detail?.OnDisappearing(sender, e);
            base.OnDisappearing(sender, e);
        }

        /// <inheritdoc/>
        public override void Dispose()
        {
            this.NavigationMenu.SelectOption(null);
            this.NavigationMenu._globalTabletPageModel = null;
            base.Dispose();
        }

        /// <summary>
        /// Creates an instance of IPageModel and returns it.
        /// </summary>
        /// <typeparam name="T">Generic type.</typeparam>
        /// <returns>IPageModel instance.</returns>
        private IPageModel Resolve<T>()
            where T : class, IPageModel
        {
            return ((App)Application.Current).Resolve<T>();
        }
    }
}
