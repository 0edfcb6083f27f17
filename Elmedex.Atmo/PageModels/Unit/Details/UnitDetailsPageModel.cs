/*
 * Unit details screen laid out as master/detail. The master is a DetailsListPageModel of options;
 * the detail is the page model shown beside it on larger idioms. The constructor builds the edit
 * name/location page model and hands it, together with OnPresent, to the list factory; on Desktop
 * that model is also the initial detail. OnPresent pushes a chosen page on phones and otherwise
 * swaps it in as Detail. The page forwards its own appearing and disappearing to both children.
 * UpdateUI sets the colours and dismiss image, and runs again whenever the unit's OperatingMode
 * changes.
 */
using System;
using System.Windows.Input;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Domain.ViewModels;
using Xamarin.Forms;
using System.ComponentModel;
using Elmedex.ConEx.Services.Persistence;
using System.Threading.Tasks;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class UnitDetailsPageModel : AtmoPageModel
    {
        #region Analytics
        public override string AnalyticsSection => "durables details";
        public override string AnalyticsDetail => "unit details";
        #endregion

        #region Element
        Color _headerTextColor;
        public Color HeaderTextColor
        {
            get
            {
                return _headerTextColor;
            }
            set
            {
                SetProperty(ref _headerTextColor, value);
            }
        }

        Color _backgroundColor;
        public Color BackgroundColor
        {
            get
            {
                return _backgroundColor;
            }
            set
            {
                SetProperty(ref _backgroundColor, value);
            }
        }

        Color _bodyBackgroundColor;
        public Color BodyBackgroundColor
        {
            get
            {
                return _bodyBackgroundColor;
            }
            set
            {
                SetProperty(ref _bodyBackgroundColor, value);
            }
        }

        string _dismissImage;
        public string DismissImage
        {
            get
            {
                return _dismissImage;
            }
            set
            {
                SetProperty(ref _dismissImage, value);
            }
        }

        public ICommand Dismiss
        {
            get;
            private set;
        }
        #endregion

        #region Master/Detail
        IPageModel _master;
        public IPageModel Master
        {
            get
            {
                return _master;
            }
            set
            {
                // The new master gets OnAppearing only when it replaces a previous master. The
                // first assignment, in the constructor, notifies nothing and leaves that to this
                // page's OnAppearing.
                IPageModel oldMaster = _master;

                // Notifications run only when SetProperty reports a change, so assigning the
                // current model again does nothing.
                if (SetProperty(ref _master, value))
                {
                    if (oldMaster != null)
                    {
                        _master?.OnAppearing(this, EventArgs.Empty);
                    }
                }
            }
        }

        IPageModel _detail;
        public IPageModel Detail
        {
            get
            {
                return _detail;
            }
            set
            {
                // Inform old detail page model
                IPageModel oldDetail = _detail;

                // As with Master, the first assignment notifies nothing. On replacement, the new
                // detail is told it is appearing before the old one is told it is disappearing.
                if (SetProperty(ref _detail, value))
                {
                    if (oldDetail != null)
                    {
                        _detail?.OnAppearing(this, EventArgs.Empty);
                        oldDetail.OnDisappearing(this, EventArgs.Empty);
                    }
                }
            }
        }
        #endregion

        readonly IAtmoUnitViewModel _atmoUnit;

        public UnitDetailsPageModel(
			INavigator navigator,
            IAlertService alertService,
			IAnalyticsService analyticsService,
            IAtmoUnitViewModel atmoUnit,
            Func<IAtmoUnitViewModel, EditNameLocationPageModel, DetailsListPageModel.OnPresent, DetailsListPageModel> detailsListFactory,
            Func<IAtmoUnitViewModel, EditNameLocationPageModel> editNameLocationFactory,
            IReplicatedContentService replicatedContentService) : base(
			navigator,
            alertService,
			analyticsService,
            replicatedContentService)
        {
            _atmoUnit = atmoUnit;
            // Only OperatingMode changes are acted on; every other property name falls through the
            // switch in the handler.
            _atmoUnit.PropertyChanged += ConnectedUnit_PropertyChanged;

            EditNameLocationPageModel editNameLocationPageModel = editNameLocationFactory.Invoke(_atmoUnit);

            // OnPresent is passed to the list so that choosing an option routes the resulting page
            // model back here for display.
            Master = detailsListFactory.Invoke(_atmoUnit, editNameLocationPageModel, OnPresent);

            // Desktop starts with the edit page as its detail. Other idioms have no detail until
            // OnPresent sets one (tablet) or pushes pages instead (phone).
            if (Device.Idiom == TargetIdiom.Desktop)
            {
                Detail = editNameLocationPageModel;
            }

            Dismiss = new Command(PerformDismiss);

            UpdateUI();
        }

        /// <summary>
        /// Forwards only when Master is a DetailsListPageModel; otherwise the id is ignored.
        /// </summary>
        public void SelectOption(string id)
        {
            DetailsListPageModel detailsListPageModel = Master as DetailsListPageModel;

            if (detailsListPageModel == null)
            {
                return;
            }

            detailsListPageModel.SelectOption(id);
        }

        void PerformDismiss()
        {
            // The pop is not awaited, so the command's action returns before navigation completes.
            _navigator.PopAsync(true);
        }

        void OnPresent(IPageModel pageModel)
        {
            // Phones navigate to the chosen page. Other idioms replace Detail after a 10 ms delay,
            // dispatched to the main thread because the continuation is not guaranteed to run
            // there.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                _navigator.PushAsync(pageModel, true);
            }
            else
            {
                Task.Delay(10).ContinueWith(t =>
                {
                    Device.BeginInvokeOnMainThread(() => Detail = pageModel);
                });
            }
        }

        public override void OnAppearing(object sender, EventArgs e)
		{
			base.OnAppearing(sender, e);

			// Children are notified after the base page, master first and then detail;
			// OnDisappearing follows the same order.
			_master?.OnAppearing(this, EventArgs.Empty);
			_detail?.OnAppearing(this, EventArgs.Empty);
		}

		public override void OnDisappearing(object sender, EventArgs e)
		{
			base.OnDisappearing(sender, e);

			_master?.OnDisappearing(this, EventArgs.Empty);
			_detail?.OnDisappearing(this, EventArgs.Empty);
		}
       
        /// <summary>
        /// Assigns the same fixed colours and image on every call, at construction and on each
        /// OperatingMode change.
        /// </summary>
        void UpdateUI()
        {
            BackgroundColor = AtmoColor.DarkBlue;
            BodyBackgroundColor = AtmoColor.White;
            HeaderTextColor = AtmoColor.White;
            DismissImage = "Arrow_Down_White.png";
        }

        void ConnectedUnit_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
                // nameof gives just "OperatingMode", which is the property name the unit raises in
                // PropertyChanged.
                case nameof(_atmoUnit.OperatingMode):
                    UpdateUI();
					break;
			}
		}
	}
}
