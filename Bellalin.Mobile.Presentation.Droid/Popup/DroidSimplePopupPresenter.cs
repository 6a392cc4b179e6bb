/*
 * Android popup presenter that shows alerts, element-based alerts, bottom sheets and a progress
 * dialog on whichever activity is on top. Every view operation goes through the main-thread
 * component. The current alert dialog, bottom sheet and progress popup are kept in fields so later
 * calls can dismiss or update them. The Async variants run on a pool thread and block on an
 * AutoResetEvent until the main-thread work signals, so their tasks complete only after the UI
 * change has run.
 */
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Droid;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Google.Android.Material.BottomSheet;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;

namespace Bellalin.Mobile.Presentation.Droid.Popup
{
    public class DroidSimplePopupPresenter : ISimplePopupPresenter
    {
        /// <summary>
        /// Shared by ShowAlert and ShowElementBasedAlert, so either dismiss method closes whichever
        /// of the two was stored last.
        /// </summary>
        private AlertDialog _currentDialog;
        private BottomSheetDialog _currentBottomSheetDialog;
        /// <summary>
        /// Non-null while a progress popup is held. ShowProgress then updates that popup instead of
        /// adding a second one.
        /// </summary>
        private ProgressPopup _progressPopup;

        private readonly IMainThreadComponent _mainThreadComponent;
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly IBasicRepository<LastCompletedNavigationRecord> _navigationRepo;

        public DroidSimplePopupPresenter(
            IMainThreadComponent mainThreadComponent,
            IEventBusPublisher eventBusPublisher,
            IBasicRepository<LastCompletedNavigationRecord> navigationRepo)
        {
            _mainThreadComponent = mainThreadComponent;
            _eventBusPublisher = eventBusPublisher;
            _navigationRepo = navigationRepo;
        }

        /********************************************************
         * Alert
         ********************************************************/
        public void ShowAlert(AlertViewModel viewModel)
        {
            _mainThreadComponent.RunOnMainThread(() =>
            {
                // The stored dialog is dismissed first, and the new one is created in the
                // completion handler, so the dialog held in _currentDialog is closed before being
                // replaced.
                DismissAlert(() =>
                {
                    var context = ActivityFinder.CurrentTopActivity();
                    _currentDialog = AlertDialogCreator.CreateAlert(context, viewModel);
                    _currentDialog.Show();
                });
            });
            // Runs on the calling thread right after the show is queued, not after the dialog
            // appears. It blocks until the repository returns, and a missing record gives a null
            // screen name in the PopupEvent.
            var lastNavigationRecord = _navigationRepo.Get<LastCompletedNavigationRecord>().GetAwaiter().GetResult();
            _eventBusPublisher.PublishEvent(
            new PopupEvent(lastNavigationRecord?.ViewModelType.Name, viewModel.Title, viewModel.Message));
        }

        public void DismissAlert()
        {
            _mainThreadComponent.RunOnMainThread(() =>
            {
                if (_currentDialog != null && _currentDialog.IsShowing)
                {
                    _currentDialog.Dismiss();
                }
            });
        }

        /********************************************************
         * Sheet
         ********************************************************/
        public void ShowSheet(SheetViewModel viewModel)
        {
            _mainThreadComponent.RunOnMainThread(() =>
            {
                Activity context = ActivityFinder.CurrentTopActivity();
                // DismissSheet is handed to the sheet creator as the sheet's dismiss action.
                _currentBottomSheetDialog = BottomSheetCreator.CreateSheet(context, context.LayoutInflater,
                    viewModel, DismissSheet);
                _currentBottomSheetDialog.Show();
            });
        }

        /********************************************************
         * ElementBasedAlert
         ********************************************************/
        public void ShowElementBasedAlert(ElementBasedAlertViewModel viewModel)
        {
            _mainThreadComponent.RunOnMainThread(() =>
            {
                var context = ActivityFinder.CurrentTopActivity();
                // Unlike ShowAlert, this replaces _currentDialog without first dismissing what it
                // held.
                _currentDialog = AlertDialogCreator.CreateElementBasedAlertPopup(context, viewModel,
                    new ElementDetailsViewFactory(true));
                _currentDialog.Show();
            });
        }

        public void DismissElementBasedAlert(System.Action completionHandler = null)
        {
            _mainThreadComponent.RunOnMainThread(() =>
            {
                if (_currentDialog != null && _currentDialog.IsShowing)
                {
                    _currentDialog.Dismiss();
                }
                // The handler runs even when no dialog was showing, which
                // DismissElementBasedAlertAsync relies on to release its wait.
                completionHandler?.Invoke();
            });
        }

        public Task DismissElementBasedAlertAsync()
        {
            return Task.Run(() =>
            {
                // The wait happens on a pool thread, which leaves the main thread free to run the
                // dismissal that sets the event.
                AutoResetEvent complete = new AutoResetEvent(false);
                DismissElementBasedAlert(() => complete.Set());
                complete.WaitOne();
            });
        }

        public void ShowProgress(string progressText, string progressHeaderText = null)
        {
            _mainThreadComponent.RunOnMainThread(() => ShowProgressInternal(progressText, progressHeaderText));
        }

        public Task ShowProgressAsync(string progressText, string progressHeaderText = null)
        {
            return Task.Run(() =>
            {
                AutoResetEvent complete = new AutoResetEvent(false);
                // The completion handler runs whether or not a FragmentActivity is on top, so
                // this wait always returns.
                _mainThreadComponent.RunOnMainThread(() => ShowProgressInternal(progressText, progressHeaderText, () => complete.Set()));
                complete.WaitOne();
            });
        }

        private void ShowProgressInternal(string progressText, string progressHeaderText = null, System.Action completionHandler = null)
        {
            // A popup is already up, so only its texts change, and the completion handler still
            // runs.
            if (_progressPopup != null)
            {
                UpdateProgressInternal(progressText, progressHeaderText, completionHandler);
                return;
            }

            if (ActivityFinder.CurrentTopActivity() is FragmentActivity activity)
            {
                _progressPopup = ProgressPopup.Instance(progressText, progressHeaderText);

                var transaction = activity.SupportFragmentManager.BeginTransaction();
                // CommitAllowingStateLoss lets the commit go through even after the activity has
                // saved its state. ExecutePendingTransactions then attaches the fragment before
                // the completion handler signals.
                transaction.Add(_progressPopup, "ProgressPopup")
                           .CommitAllowingStateLoss();
                activity.SupportFragmentManager.ExecutePendingTransactions();
                completionHandler?.Invoke();
            }
            else
            {
                // With no fragment host on top, nothing is shown and _progressPopup stays null,
                // but the handler still runs so a waiting ShowProgressAsync returns.
                completionHandler?.Invoke();
            }
        }

        private void UpdateProgressInternal(string progressText, string progressHeaderText = null, System.Action completionHandler = null)
        {
            if (_progressPopup == null)
            {
                // Falls back to showing a new popup. ShowProgressInternal calls back here only
                // when the popup exists, so the two methods cannot loop.
                ShowProgressInternal(progressText, progressHeaderText, completionHandler);
            }
            else
            {
                _progressPopup.ProgressText = progressText;
                _progressPopup.ProgressHeaderText = progressHeaderText;
                completionHandler?.Invoke();
            }
        }

        public void DismissProgress(System.Action completionHandler = null)
        {
            _mainThreadComponent.RunOnMainThread(() =>
            {
                // The field is cleared only when a FragmentActivity is on top to remove it from.
                // Otherwise it stays set, and the next ShowProgress updates the existing popup.
                if (_progressPopup != null && ActivityFinder.CurrentTopActivity() is FragmentActivity activity)
                {
                    FragmentTransaction ft = activity.SupportFragmentManager.BeginTransaction();
                    ft.Remove(_progressPopup).CommitAllowingStateLoss();
                    activity.SupportFragmentManager.ExecutePendingTransactions();
                    _progressPopup = null;
                }
                completionHandler?.Invoke();
            });
        }

        public Task DismissProgressAsync()
        {
           return Task.Run(() =>
           {
               AutoResetEvent complete = new AutoResetEvent(false);
               DismissProgress(() => complete.Set());
               complete.WaitOne();
           });
        }

        private void DismissSheet()
        {
            _mainThreadComponent.RunOnMainThread(() =>
            {
                // The field stays set after dismissal, and the IsShowing check keeps a repeated
                // call from dismissing again.
                if (_currentBottomSheetDialog != null && _currentBottomSheetDialog.IsShowing)
                {
                    _currentBottomSheetDialog.Dismiss();
                }
            });
        }

        private void DismissAlert(System.Action completionHandler = null)
        {
            _mainThreadComponent.RunOnMainThread(() =>
            {
                if (_currentDialog != null && _currentDialog.IsShowing)
                {
                    _currentDialog.Dismiss();
                }
                completionHandler?.Invoke();
            });
        }
    }
}
