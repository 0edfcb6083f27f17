/*
 * Holds the bindable state of an animated button. This state covers the current and next icon
 * image paths, background and foreground fill strings, and a flag for whether the background
 * becomes the foreground. The constructor fixes the interceptable async command and the success
 * command, and both have private setters so they cannot change after construction. Neither command
 * is checked for null.
 */
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Commands;
using System.Windows.Input;

namespace Elmedex.Atmo.ViewModels {
    public class AnimatedButtonViewModel : BaseViewModel {
        private string _currentIconImagePath;
        public string CurrentIconImagePath {
            get {
                return _currentIconImagePath;
            }
            set {
                SetProperty(ref _currentIconImagePath, value);
            }
        }

        private string _futureIconImagePath;
        public string FutureIconImagePath {
            get {
                return _futureIconImagePath;
            }
            set {
                SetProperty(ref _futureIconImagePath, value);
            }
        }


        private string _backgroundFill;
        public string BackgroundFill {
            get {
                return _backgroundFill;
            }
            set {
                SetProperty(ref _backgroundFill, value);
            }
        }

        private string _foregroundFill;
        public string ForegroundFill {
            get {
                return _foregroundFill;
            }
            set {
                SetProperty(ref _foregroundFill, value);
            }
        }

        private bool _isBackgroundBecomesForeground;
        public bool IsBackgroundBecomesForeground {
            get {
                return _isBackgroundBecomesForeground;
            }
            set {
                SetProperty(ref _isBackgroundBecomesForeground, value);
            }
        }

        public IInterceptableAsyncCommand Command {
            get;
            private set;
        }

        /// <summary>
        /// IsAnimating is a plain auto-property, so changing it skips SetProperty, unlike the icon
        /// and fill properties above.
        /// </summary>
        public bool IsAnimating {
            get;set;
        }

        public ICommand SuccessCommand {
            get;
            private set;
        }

        public AnimatedButtonViewModel(IInterceptableAsyncCommand command,
                                        ICommand successCommand) {
            this.Command = command;
            this.SuccessCommand = successCommand;
        }
    }
}
