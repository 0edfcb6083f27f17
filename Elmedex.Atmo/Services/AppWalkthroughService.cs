/*
 * Shows a walkthrough modal at most once per app version, built from update notes fetched from the
 * content stack and pushed on the main thread. HandleAppWalkthroughAsync compares the version
 * stored in Preferences with the running version, calls GetWalkthroughDataAsync for the notes,
 * then puts a welcome or welcome-back page before them. UpdateLastSeen writes the running version
 * back under the same key, and that stored value is what stops the modal on later runs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Xamarin.Essentials;

using Elmedex.Atmo.PageModels.Global;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.ViewModels.Global;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.ContentStack;
using Elmedex.ConEx.Services.Culture;
using Elmedex.Atmo.Domain.Models.ContentStack;
using System.Linq;
using Elmedex.ConEx.Domain.Models.Culture;
using Xamarin.Forms;

namespace Elmedex.Atmo.Services
{
	public class AppWalkthroughService : IAppWalkthroughService
    {
		/// <summary>
		/// Default for the stored version when nothing has been saved; a parsed "0.0.0" also makes
		/// GetWalkthroughDataAsync show every note.
		/// </summary>
		private const string ZERO_VERSION = "0.0.0";

		private const int REQUESTED_IMAGE_HEIGHT = 200;

		/// <summary>
		/// Read from Preferences once, in the constructor; UpdateLastSeen does not change this
		/// field, so only a later instance sees the new value.
		/// </summary>
		private readonly Version _lastSeenWalkthroughVersion;
		private readonly INavigator _navigator;
		private readonly IReplicatedContentService _replicatedContentService;
		private readonly IContentStackService _contentStackService;
		private readonly ICultureService _cultureService;
		private readonly Version _zeroVersion = new Version("0.0.0");

		public AppWalkthroughService(INavigator navigator, IReplicatedContentService replicatedContentService, ICultureService cultureService, IContentStackService contentStackService)
		{
			_navigator = navigator;
			_replicatedContentService = replicatedContentService;
			_cultureService = cultureService;
			_contentStackService = contentStackService;
			// new Version throws if the stored string is not a valid version, so the key must only
			// ever hold values like VersionTracking.CurrentVersion.
			_lastSeenWalkthroughVersion = new Version(Preferences.Get("build_last_seen_waskthrough", ZERO_VERSION));

		}

		public async Task HandleAppWalkthroughAsync(CancellationToken cancellationToken)
		{
			// Example: stored 1.2.0 and running 1.3.0 gives CompareTo < 0, so the walkthrough goes
			// on; a stored 1.3.0 or newer returns before anything is fetched.
			if (_lastSeenWalkthroughVersion.CompareTo(new Version(VersionTracking.CurrentVersion)) >= 0)
			{
				return;
			}

			var ViewModels = new List<AppWalkthroughViewModel>();

			var walkthroughViewModels = await GetWalkthroughDataAsync();

			// Cancellation is only checked after the fetch completes, because the fetch is not
			// given the token.
			if (cancellationToken.IsCancellationRequested)
			{
				cancellationToken.ThrowIfCancellationRequested();
			}
			// With no qualifying notes, no modal is shown at all, not even the welcome page on its
			// own.
			if (walkthroughViewModels != null && walkthroughViewModels.Count > 0)
			{
				AppWalkthroughViewModel welcomeViewModel;
				if (VersionTracking.IsFirstLaunchEver)
				{
					welcomeViewModel = CreateWelcomeViewModel();
				}
				else
				{
					welcomeViewModel = CreateWelcomeBackViewModel();
				}
				welcomeViewModel.IsWelcomeView = true;
				ViewModels.Add(welcomeViewModel);
				ViewModels.AddRange(walkthroughViewModels);
				// The last page ends the walkthrough with Done instead of Skip; because this
				// branch needs at least one note, that page is always a note and never the welcome
				// page.
				var lastViewModelPage = ViewModels.Last();

				lastViewModelPage.ShouldShowDoneButton = true;
				lastViewModelPage.ShouldShowSkipButton = false;


				// The push is queued on the UI thread and not awaited, so this method's task
				// completes before the modal appears and errors from the push do not reach the
				// caller.
				Device.BeginInvokeOnMainThread(async () =>

				{
					await _navigator.PushModalAsync<AppWalkthroughPageModel>((pageModel) =>
					{
						pageModel.ViewModels = ViewModels;
					}, true);

				});
			}
		}

		/// <summary>
		/// Stores the running version string under the key that the constructor and
		/// GetWalkthroughDataAsync read.
		/// </summary>
		public void UpdateLastSeen()
		{
			Preferences.Set("build_last_seen_waskthrough", VersionTracking.CurrentVersion);
		}

		private AppWalkthroughViewModel CreateWelcomeViewModel()
		{
			return new AppWalkthroughViewModel(ImageSource.FromFile("Welcome"), _replicatedContentService.GetString("NewFeatureWalkthrough_WelcomeTitle"), _replicatedContentService.GetString("NewFeatureWalkthrough_WelcomeDetail"));
		}

		private AppWalkthroughViewModel CreateWelcomeBackViewModel()
		{
			return new AppWalkthroughViewModel(ImageSource.FromFile("WelcomeBack"), _replicatedContentService.GetString("NewFeatureWalkthrough_WelcomeBackTitle"), _replicatedContentService.GetString("NewFeatureWalkthrough_WelcomeBackDetail"));
		}

		// Pull the walkthrough data for the content version they have the app on
		private async Task <List<AppWalkthroughViewModel>> GetWalkthroughDataAsync()
		{
			// Create container for pagemodels to send to walkthru popup
			var updatePageModels = new List<AppWalkthroughViewModel>();


			var cultureInfo = _cultureService.GetCulturePreference();

			// The locale is lower-cased before the request, e.g. en-US becomes en-us.
			var entries = await _contentStackService.GetEntries<UpdateNoteEntry>("update_notes", cultureInfo.Locale.ToString().ToLower(), false);

			var lastVersionSeen = Preferences.Get("build_last_seen_waskthrough", ZERO_VERSION);
			List<UpdateNoteEntry> updateNoteEntriesOrdered;

			// With a stored version, only notes for a newer AppVersion are kept, e.g. stored 1.2.0
			// keeps 1.3.0 and drops 1.2.0; otherwise all notes are kept. Pages follow DisplayOrder
			// either way, and an invalid AppVersion makes the Version constructor throw.
			if (!new Version(lastVersionSeen).Equals(_zeroVersion))
				updateNoteEntriesOrdered = entries.Where(x => new System.Version(x.AppVersion).CompareTo(new System.Version(lastVersionSeen)) > 0).OrderBy(y => y.DisplayOrder).ToList();
			else
				updateNoteEntriesOrdered = entries.OrderBy(y => y.DisplayOrder).ToList();

			// One page is added per note, so index i matches in both lists. The image source
			// starts null and is replaced by the remote Uri; new Uri throws on a relative or
			// malformed URL.
			for (int i = 0; i < updateNoteEntriesOrdered.Count; i++)
			{
				var imageUri = updateNoteEntriesOrdered[i].URL;
				var url = new Uri(imageUri);
				updatePageModels.Add(new AppWalkthroughViewModel(null, ((Elmedex.ConEx.Domain.Models.ContentStack.ContentBlock)updateNoteEntriesOrdered[i]).Title, updateNoteEntriesOrdered[i].Detail));
				updatePageModels[i].WalkthroughImageSource = url;
				updatePageModels[i].RemoteImageUri = imageUri;
			}

			return updatePageModels;
		}
    }
}
