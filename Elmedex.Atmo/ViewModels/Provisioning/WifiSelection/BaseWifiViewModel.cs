/*
 * Abstract base for one entry in a Wi-Fi network list, holding its display text, automation id and
 * selection state. Subclasses supply the left and right images and decide which page-model command
 * Select runs. Changing IsSelected also raises a notification for LeftImage, because the left
 * image of the subclasses depends on the selection.
 */
using System.Threading.Tasks;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.ConEx.Domain.ViewModels;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Provisioning.WifiSelection
{
    public abstract class BaseWifiViewModel : BaseViewModel
    {
        private string _automationId;
        private string _text;
        /// <summary>
        /// Protected so that subclass image getters can read it directly.
        /// </summary>
        protected bool _isSelected;

        public abstract ImageSource LeftImage { get; }

        public abstract ImageSource RightImage { get; }

        public string AutomationId
        {
            get => _automationId;
            set => SetProperty(ref _automationId, value);
        }

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        /// <summary>
        /// Black by default; subclasses can override it, as the disabled entry does with gray.
        /// </summary>
        public virtual Color TextColor => AtmoColor.Black;

        public virtual bool IsSelected
        {
            get => _isSelected;
            set
            {
                // LeftImage is notified only when the selection actually changed.
                if (SetProperty(ref _isSelected, value))
                    OnPropertyChanged(nameof(LeftImage));
            }
        }

        public abstract Task Select(NetworkSelectionPageModel pageModel);

    }
}
