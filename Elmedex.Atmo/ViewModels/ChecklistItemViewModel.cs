/*
 * Represents one labelled line of a checklist with a success flag, an optional data text and
 * separate visibility flags for its image and data. Each setter goes through SetProperty. The
 * two-argument constructor chains to the one-argument constructor, so Label is set before Data.
 */
using Elmedex.ConEx.Domain.ViewModels;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels
{
    public class ChecklistItemViewModel : BaseViewModel
    {
        #region State
        /// <summary>
        /// Starts true, so a new item counts as a success until a caller sets it to false.
        /// </summary>
        private bool _isSuccess = true;
        public bool IsSuccess
        {
            get
            {
                return this._isSuccess;
            }
            set
            {
                this.SetProperty(ref this._isSuccess, value);
            }
        }

        private string _label;
        public string Label
        {
            get
            {
                return this._label;
            }
            set
            {
                this.SetProperty(ref this._label, value);
            }
        }

        private string _data;
        public string Data
        {
            get
            {
                return this._data;
            }
            set
            {
                this.SetProperty(ref this._data, value);
            }
        }

        /// <summary>
        /// Both visibility flags start false and neither constructor sets them, so passing data
        /// does not by itself make it visible.
        /// </summary>
        private bool _isImageVisible;
        public bool IsImageVisible
        {
            get
            {
                return this._isImageVisible;
            }
            set
            {
                this.SetProperty(ref this._isImageVisible, value);
            }
        }

        private bool _isDataVisible;
        public bool IsDataVisible
        {
            get
            {
                return this._isDataVisible;
            }
            set
            {
                this.SetProperty(ref this._isDataVisible, value);
            }
        }

        #endregion

        public ChecklistItemViewModel(string label)
        {
            this.Label = label;
        }

        public ChecklistItemViewModel(string label, string data) : this(label)
        {
            this.Data = data;
        }
    }
}
