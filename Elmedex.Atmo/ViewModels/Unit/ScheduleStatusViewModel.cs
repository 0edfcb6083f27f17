/*
 * Builds the state of one schedule tile: two label texts, an image and an enabled flag. The
 * constructor fills both labels with placeholder text from the replicated content service and
 * stores the mode, then calls SetupUI. SetupUI keeps the placeholders and shows an add image when
 * no schedule is given. Otherwise it replaces the labels with the schedule's days and times and
 * picks an image by mode. The tap command and the night mode flag are set by other code after
 * construction.
 */
using System.Windows.Input;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Unit
{
    /// <summary>
    /// Summary schedule info.
    /// </summary>
    public class ScheduleStatusViewModel : BaseViewModel
    {

        #region 

        private ImageSource _scheduleImage;
        private string _topLabelText;
        private string _bottomLabelText;
        private ICommand _tappedCommand;
        private ScheduleType _mode;
        private bool _isNightModeOn;
        private bool _isEnabled;
        private Schedule _schedule;
        private readonly IReplicatedContentService _replicatedContentService;

        #endregion

        #region

        public ImageSource ScheduleImage
        {
            get { return _scheduleImage; }
            set { SetProperty(ref _scheduleImage, value); }
        }

        public string TopLabelText
        {
            get { return _topLabelText; }
            set { SetProperty(ref _topLabelText, value); }
        }

        public string BottomLabelText
        {
            get { return _bottomLabelText; }
            set { SetProperty(ref _bottomLabelText, value); }
        }

        public ICommand TappedCommand
        {
            get { return _tappedCommand; }
            set { SetProperty(ref _tappedCommand, value); }
        }

        public ScheduleType Mode
        {
            get { return _mode; }
            set { SetProperty(ref _mode, value); }
        }

        public bool IsNightModeOn
        {
            get { return _isNightModeOn; }
            set { SetProperty(ref _isNightModeOn, value); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value); }
        }

        public Schedule Schedule
        {
            get { return _schedule; }
            set { SetProperty(ref _schedule, value); }
        }
        #endregion
        #region
        public ScheduleStatusViewModel(IReplicatedContentService replicatedContentService, Schedule schedule, ScheduleType scheduleMode)
        {
            // Assigned to the field, not the property, so no change notification is raised while
            // the object is being built.
            _schedule = schedule;
            _replicatedContentService = replicatedContentService;
            TopLabelText =  _replicatedContentService.GetString("Label_Schedule_Summary_Add");
            BottomLabelText = _replicatedContentService.GetString("Label_Schedule_Summary_new");
            // Mode must be set before SetupUI, because SetupUI chooses the image from the _mode
            // field.
            Mode = scheduleMode;
            SetupUI();
        }

        private void SetupUI()
        {
            // A null schedule marks an empty slot: the placeholder labels from the constructor
            // stay, and the tile is always enabled so it can be tapped to add a schedule.
            if (_schedule == null)
            {
                ScheduleImage = ImageSource.FromFile("AddNew");
                IsEnabled = true;
                return;
            }
            TopLabelText = _schedule.StartDays;
            // The bottom label is StartTime + EndTime; for strings this joins the two with no
            // separator.
            BottomLabelText = _schedule.StartTime + _schedule.EndTime;
            // For a real schedule the tile is enabled or disabled to match the schedule's own
            // Enabled flag.
            IsEnabled = _schedule.Enabled;
            switch (_mode)
            {
                case ScheduleType.Auto:
                    ScheduleImage = ImageSource.FromFile("Auto_active");
                    break;
                case ScheduleType.Night:
                    ScheduleImage = ImageSource.FromFile("Night_active");
                    break;
                case ScheduleType.Turbo:
                    ScheduleImage = ImageSource.FromFile("Turbo_active_white");
                    break;
                // Any mode other than Auto, Night or Turbo falls back to the Auto image.
                default:
                    ScheduleImage = ImageSource.FromFile("Auto_active");
                    break;
            }
        }
        #endregion
    }
}
