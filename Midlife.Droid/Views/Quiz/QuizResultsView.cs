/*
 * Runs the quiz results screen. OnCreate first puts a calculating fragment with a fixed message
 * into the container, then subscribes to the view model and starts SetUp. When the view model
 * raises Elements, a content fragment built from the elements replaces the calculating one.
 * PageTitle changes go to the action bar. The close menu item finishes the activity directly
 * rather than going through a command.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Views.Droid.Mvx;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels.Quiz;
using Bellalin.Mobile.ViewModels.Binding;
using Google.Android.Material.Button;

namespace Midlife.Droid.Views.Quiz
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Primary.Light")]
    public class QuizResultsView : BaseView<QuizResultsViewModel>
    {
        private string _pageTitle;
        private IList<ElementViewModel> _resultElements;

        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                SupportActionBar.Title = PageTitle;
            }
        }

        public IList<ElementViewModel> ResultElements
        {
            get => _resultElements;
            set
            {
                // Null is ignored, so the calculating fragment stays in place until a non-null
                // list arrives.
                if (value == null)
                    return;

                _resultElements = value;

                UpdateFragmentContainer(QuizResultsContentFragment.Initialize(ResultElements));
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            SetContentView(Resource.Layout.activity_quiz_results_layout);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            // The placeholder is shown before SetUp starts, so the container is filled while the
            // results are being produced.
            UpdateFragmentContainer(
                QuizResultsCalculatingFragment.Initialize(QuizStrings.CalculatingResultsMessage));

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ViewModel.SetUp().ConfigureAwait(false);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.close_menu, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_navigateback:
                    Finish();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        protected override void OnDestroy()
        {
            // Unsubscribing stops the view model from calling into this activity after it is
            // destroyed.
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            base.OnDestroy();
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(QuizResultsViewModel.PageTitle))
                PageTitle = ViewModel.PageTitle;
            else if (e.PropertyName == nameof(QuizResultsViewModel.Elements))
                ResultElements = ViewModel.Elements;
        }

        /// <summary>
        /// Both fragments use the same container, and each replace removes the previous fragment.
        /// Allowing state loss lets late results commit even after the activity state has been
        /// saved.
        /// </summary>
        private void UpdateFragmentContainer(AndroidX.Fragment.App.Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.quiz_results_fragment_container, fragment)
                .CommitAllowingStateLoss();
        }
    }
}
