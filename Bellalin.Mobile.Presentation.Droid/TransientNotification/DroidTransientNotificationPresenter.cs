/*
 * Shows short-lived messages. A plain view model becomes a Toast. A model with an optional action
 * becomes a Snackbar over the top activity's content, coloured by its style. Both are shown
 * through the main-thread component. The action's command is kept in one field and runs when the
 * snackbar button is tapped, so only the most recently presented snackbar's command is live.
 */
using Android.App;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Droid;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Google.Android.Material.Snackbar;
using Bellalin.Mobile.Presentation.TransientNotification;

namespace Bellalin.Mobile.Presentation.Droid.TransientNotification
{
    public class DroidTransientNotificationPresenter : ITransientNotificationPresenter
    {
        private readonly IMainThreadComponent _mainThreadComponent;
        private IAsyncCommand _snackbarCommand;

        public DroidTransientNotificationPresenter(IMainThreadComponent mainThreadComponent)
        {
            _mainThreadComponent = mainThreadComponent;
        }

        public void Present(TransientNotificationViewModel viewModel)
        {
            // Any duration other than Short maps to Long.
            var duration = viewModel.Duration == TransientNotificationDuration.Short ? ToastLength.Short : ToastLength.Long;
            
            // The application context lets the toast show without any activity.
            _mainThreadComponent.RunOnMainThread(() => Toast.MakeText(Android.App.Application.Context, viewModel.Message, duration).Show());
        }

        public void Present(TransientNotificationWithActionViewModel viewModel)
        {
	        // The command is cleared first, so a snackbar without an action cannot run an earlier
	        // command.
	        _snackbarCommand = null;

			var duration = viewModel.Duration == TransientNotificationDuration.Short ? Snackbar.LengthShort : Snackbar.LengthLong;
			var color = viewModel.Style == TransientNotificationWithActionStyle.Primary ? Resource.Color.BrandTertiary : Resource.Color.BrandSecondary;

			// If there is no current activity, nothing is shown.
			var activity = ActivityFinder.CurrentTopActivity();

			if (activity != null)
			{
				// Android.Resource.Id.Content is the activity's root content view, which the
				// snackbar attaches to.
				var snackbar = Snackbar.Make(activity.FindViewById(Android.Resource.Id.Content), viewModel.Message, duration);
				var view = snackbar.View;
				view.SetBackgroundColor(activity.Resources.GetCompatColor(color));
				
				var text = view.FindViewById<TextView>(Resource.Id.snackbar_text);
				text.SetTextColor(activity.Resources.GetCompatColor(Resource.Color.InvertedText));
				
				if (viewModel.Action != null)
				{
					// Item1 of the action is the button label and Item2 is the command it runs.
					_snackbarCommand = viewModel.Action.Item2;
					snackbar.SetAction(viewModel.Action.Item1, HandleSnackbarAction);
					snackbar.SetActionTextColor(activity.Resources.GetCompatColor(Resource.Color.InvertedText));
				}
				_mainThreadComponent.RunOnMainThread(() => snackbar.Show());
			}
		}

        private void HandleSnackbarAction(Android.Views.View view)
        {
	        // The command is started and not awaited.
	        _snackbarCommand?.ExecuteAsync().ConfigureAwait(false);
        }
    }
}
