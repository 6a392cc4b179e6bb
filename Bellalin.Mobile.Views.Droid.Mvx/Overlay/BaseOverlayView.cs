/*
 * Base for MvvmCross dialog overlays whose view model derives from BaseOverlayViewModel and that
 * the user cannot cancel. The dialog lifecycle is passed on to the view model: creation calls
 * ViewIsInitializing, resume calls ViewIsVisible, pause calls ViewIsNoLongerVisible and destroy
 * calls ViewWillBeCleanedUp. Subclasses wire their buttons to the protected click handlers, which
 * start the view model's primary or cancel command and then dismiss the dialog.
 */
using System;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Mvx.Overlay;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace Bellalin.Mobile.Views.Droid.Mvx.Overlay
{
    public class BaseOverlayView<TViewModel> : MvxDialogFragment<TViewModel>
        where TViewModel : BaseOverlayViewModel
    {
        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet();
            // The fragment flag, the back key and outside touches are all turned off, so the user
            // cannot close the overlay except through the controls it offers.
            Cancelable = false;

            var dialog = base.OnCreateDialog(savedInstanceState);
            dialog.SetCanceledOnTouchOutside(false);
            dialog.SetCancelable(false);
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            ViewModel.ViewIsInitializing();

            return dialog;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Stretches the dialog window to full width with content height on each resume; the
            // null check covers a fragment that has no dialog.
            Dialog?.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

            ViewModel.ViewIsVisible();
        }

        public override void OnPause()
        {
            base.OnPause();

            ViewModel.ViewIsNoLongerVisible();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            ViewModel.ViewWillBeCleanedUp();
        }

        public void DismissOverlay() => DismissWithCancelAction();

        protected void ButtonPrimaryAction_Click(object sender, EventArgs e)
        {
            // The command is started but not awaited, so the dialog closes at once.
            // DismissAllowingStateLoss still works after the fragment's state has been saved.
            ViewModel.PrimaryAction?.ExecuteAsync().ConfigureAwait(false);
            DismissAllowingStateLoss();
        }

        protected void ButtonCancelAction_Click(object sender, EventArgs e)
        {
            ViewModel.CancelAction?.ExecuteAsync().ConfigureAwait(false);
            DismissOverlay();
        }

        private void DismissWithCancelAction() => DismissAllowingStateLoss();
    }
}
