/*
 * Models one row in an option list. The row holds a name and subheading, selection, child-lock and
 * expansion flags, colours, a disclosure icon, an image, an icon and two commands. Most setters go
 * through the base class SetProperty, so a view bound to them can follow changes. Setting
 * IconSource also sets IconVisible, which is the only case where one property drives another. Name
 * and SubHeading start as empty strings, the background starts transparent and the name text
 * starts black.
 */
using Elmedex.ConEx.Domain.ViewModels;
using Xamarin.Forms;
using System.Windows.Input;

namespace Elmedex.Atmo {
    public class ListOption : BaseViewModel {
        private string _name = string.Empty;
        private bool _isCurrentSelection;
        private bool _isChildLock;
        private bool _isLockToggled;
        private string _subHeading = string.Empty;
        private bool _optionShouldBeDisabled;
        private Color _backgroundColor = Color.Transparent;
        private Color _nameTextColor = Color.Black;
        private Color _dividerColor;
        private string _disclosureIcon;

        private string _imageSource = null;

        /// <summary>
        /// Id, Command and Visible are plain auto-properties, so assigning them skips SetProperty,
        /// unlike the other row properties.
        /// </summary>
        public string Id {
            get; set;
        }

        public string Name {
            get {
                return _name;
            }
            set {
                SetProperty(ref _name, value);
            }
        }

        public string SubHeading {
            get {
                return _subHeading;
            }
            set {
                SetProperty(ref _subHeading, value);
            }
        }

        /// <summary>
        /// Virtual so a derived option can change how its selection state is stored or reported.
        /// </summary>
        public virtual bool IsCurrentSelection {
            get {
                return _isCurrentSelection;
            }
            set {
                SetProperty(ref _isCurrentSelection, value);
            }
        }

        public bool IsChildLock {
            get {
                return _isChildLock;
            }
            set {
                SetProperty(ref _isChildLock, value);
            }
        }

        public bool IsLockToggled {
            get {
                return _isLockToggled;
            }
            set {
                SetProperty(ref _isLockToggled, value);
            }
        }

        public bool OptionShouldBeDisabled {
            get {
                return _optionShouldBeDisabled;
            }
            set {
                SetProperty(ref _optionShouldBeDisabled, value);
            }
        }

        public Color BackgroundColor {
            get {
                return _backgroundColor;
            }
            set {
                SetProperty(ref _backgroundColor, value);
            }
        }

        public Color NameTextColor {
            get {
                return _nameTextColor;
            }
            set {
                SetProperty(ref _nameTextColor, value);
            }
        }

        public Color DividerColor {
            get {
                return _dividerColor;
            }
            set {
                SetProperty(ref _dividerColor, value);
            }
        }

        public string DisclosureIcon {
            get {
                return _disclosureIcon;
            }
            set {
                SetProperty(ref _disclosureIcon, value);
            }
        }

        /// <summary>
        /// Command is separate from ListOptionCommand below; the two are stored independently, and
        /// setting one leaves the other unchanged.
        /// </summary>
        public ICommand Command {
            get;set;
        }

        public bool Visible {
            get;set;
        }

        /// <summary>
        /// ImageSource starts as null, and unlike IconSource, setting it changes no visibility
        /// flag.
        /// </summary>
        public string ImageSource {
            get {
                return _imageSource;
            }
            set {
                SetProperty(ref _imageSource, value);
            }
        }

        private string _iconSource;
        public string IconSource {
            get {
                return _iconSource;
            }
            set {
                // The icon value is stored before the visibility flag is derived from it. A path
                // such as "menu.png" makes the icon visible, while null or "" hides it.
                this.SetProperty(ref _iconSource, value);
                this.IconVisible = !string.IsNullOrEmpty(value);
            }
        }

        private bool _iconVisible;
        /// <summary>
        /// IconVisible can still be set directly, but the next assignment to IconSource overwrites
        /// it.
        /// </summary>
        public bool IconVisible {
            get {
                return _iconVisible;
            }
            set {
                this.SetProperty(ref _iconVisible, value);
            }
        }


        private bool _isExpanded;
        public bool IsExpanded {
            get {
                return _isExpanded;
            }
            set {
                this.SetProperty(ref _isExpanded, value);
            }
        }

        private bool _isExpandable;
        public bool IsExpandable {
            get {
                return _isExpandable;
            }
            set {
                this.SetProperty(ref _isExpandable, value);
            }
        }


        private ICommand _listOptionCommand;
        public ICommand ListOptionCommand {
            get {
                return _listOptionCommand;
            }
            set {
                this.SetProperty(ref _listOptionCommand, value);
            }
        }
    }
}
