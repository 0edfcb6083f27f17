/*
 * Alert whose content is any view model given at construction, shown with a title and a list of
 * actions. Body cannot be replaced afterwards, and the actions list is kept by reference rather
 * than copied.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Alerts {
	public class DynamicAlertViewModel : BaseAlertViewModel {

		public IViewModel Body { get { return _body; } }
		public IList<AlertActionViewModel> Actions {get; private set; }

		private string _title;
		public string Title {
			get { return _title; }
			set { SetProperty(ref _title, value); }
		}

		private bool _canClose;
		public bool CanClose {
			get { return _canClose; }
			set { SetProperty(ref _canClose, value); }
		}

		private readonly IViewModel _body;

		public DynamicAlertViewModel (IViewModel body, IList<AlertActionViewModel> actions) {
			_body = body;
			Actions = actions;
		}

	}
}
