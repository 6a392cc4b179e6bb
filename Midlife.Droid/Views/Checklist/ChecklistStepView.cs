/*
 * Shows one checklist step in a portrait activity, mirroring ChecklistStepViewModel through its
 * PropertyChanged event. OnCreate sets up the toolbar and the step counter view, subscribes, and
 * then starts the view model's SetUp without awaiting it. Later changes go to the toolbar title,
 * the counter view, a freshly built child fragment, or the onward button's bindings. Menu and back
 * actions are passed to view model commands, and OnDestroy removes the subscription.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Views.Droid.Mvx;
using Google.Android.Material.Button;
using Midlife.Core.ViewModels.Checklist;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Midlife.Droid.Views.Checklist
{
    [Activity(Theme = "@style/Theme.Primary.Light", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChecklistStepView : BaseView<ChecklistStepViewModel>
    {
        private string _pageTitle;
        private ElementStepCounterViewModel _stepCounter;
        private IList<ElementViewModel> _elements;
        private ElementStepCounterView _stepCounterViewChecklistStep;

        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                // Null is passed on as it is, unlike in the other two setters.
                SupportActionBar.Title = PageTitle;
            }
        }

        public ElementStepCounterViewModel StepCounter
        {
            get => _stepCounter;
            set
            {
                if (value == null) return;
                _stepCounter = value;
                // This relies on _stepCounterViewChecklistStep, which OnCreate assigns before
                // subscribing, so every property change arrives after it is set.
                _stepCounterViewChecklistStep.SetUp(StepCounter);
            }
        }

        public IList<ElementViewModel> Elements
        {
            get => _elements;
            set
            {
                if (value == null) return;
                _elements = value;
                UpdateChecklistStepFragment();
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_keep_progress, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.saveAndExitLink)
            {
                // The command is started without being awaited, so the item is reported as handled
                // at once, whatever the command's outcome.
                ViewModel.QuitChecklistCommand.ExecuteAsync().ConfigureAwait(false);
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            // Base is not called, so the back key never closes the activity by itself; leaving is
            // up to PreviousCommand.
            ViewModel.PreviousCommand.ExecuteAsync().ConfigureAwait(false);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.checklist_step);
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            _stepCounterViewChecklistStep = FindViewById<ElementStepCounterView>(Resource.Id.stepCounterChecklistStep);
            
            // Subscribing before SetUp runs lets the handler see every change that SetUp raises.
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ViewModel.SetUp().ConfigureAwait(false);
        }

        protected override void OnDestroy()
        {
            // Unsubscribing stops the view model from calling into, and keeping a reference to,
            // the destroyed activity.
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            base.OnDestroy();
        }

        private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ChecklistStepViewModel.PageTitle))
            {
                PageTitle = ViewModel.PageTitle;
            }
            if (e.PropertyName == nameof(ChecklistStepViewModel.StepCounter))
            {
                StepCounter = ViewModel.StepCounter;
            }
            if (e.PropertyName == nameof(ChecklistStepViewModel.Elements))
            {
                Elements = ViewModel.Elements;
            }
            if (e.PropertyName == nameof(ChecklistStepViewModel.OnwardJourneyCommand))
            {
                var btnOnward = FindViewById<MaterialButton>(Resource.Id.btnOnward);
                // Existing bindings on the button are removed first, so each new command tuple
                // replaces the earlier bindings rather than adding to them.
                BindingBuilder.RemoveBindingsRelatedTo(btnOnward);
                BindingBuilder.Using<Button, Tuple<string, IAsyncCommand>>()
                    .Bind(btnOnward)
                    .To(ViewModel.OnwardJourneyCommand, x => x.Item1)
                    .Apply();
                // A second binding on the same button takes the command part of the tuple, after
                // the first took its string.
                BindingBuilder.Using<Button, Tuple<string, IAsyncCommand>>()
                    .Bind(btnOnward)
                    .To(ViewModel.OnwardJourneyCommand, x => x.Item2)
                    .Apply();
            }
        }

        private void UpdateChecklistStepFragment()
        {
            // A new fragment for each elements update; it is handed the list through
            // ChecklistStepChildFragment.NewInstance.
            var fragment = ChecklistStepChildFragment.NewInstance(Elements);
            // Replace drops whichever child fragment holds the container. CommitAllowingStateLoss
            // lets the commit go ahead after the activity's state is saved instead of throwing,
            // though the change can then be lost if the activity is restored.
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.checklistStepChildFragment, fragment)
                .CommitAllowingStateLoss();
        }
    }
}
