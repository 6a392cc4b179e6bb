/*
 * Runs the quiz question screen by mirroring its view model through PropertyChanged. The handler
 * copies the title to the action bar and the step counter into its view. It puts the question
 * elements into a fresh child fragment that replaces the container, and it binds the onward
 * button's text and command. OnCreate must find the step counter view before it subscribes and
 * calls SetUp, because later changes use that view. The close menu item runs QuitQuizCommand and
 * the back key runs PreviousCommand, and neither task is awaited.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Views.Droid.Mvx;
using Midlife.Core.ViewModels.Quiz;
using Bellalin.Mobile.ViewModels.Binding;
using AndroidX.Fragment.App;
using Google.Android.Material.Button;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Midlife.Droid.Views.Quiz
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Primary.Light")]
    public class QuizQuestionView : BaseView<QuizQuestionViewModel>
    {
        private string _pageTitle;
        private ElementStepCounterViewModel _stepCounterViewModel;
        private IList<ElementViewModel> _questionElements;
        private ElementStepCounterView _stepCounterViewQuizQuestion;
        /// <summary>
        /// The setter writes straight to the support action bar that OnCreate installed from the
        /// toolbar.
        /// </summary>
        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                SupportActionBar.Title = PageTitle;
            }
        }

        public ElementStepCounterViewModel StepCounterViewModel
        {
            get => _stepCounterViewModel;
            set
            {
                // Null is ignored, so a counter that is already shown stays on screen.
                if (value == null)
                    return;

                _stepCounterViewModel = value;
                _stepCounterViewQuizQuestion.SetUp(StepCounterViewModel);
            }
        }

        public IList<ElementViewModel> QuestionElements
        {
            get => _questionElements;
            set
            {
                // Null is ignored. Every non-null assignment builds a new child fragment, even if
                // the same list instance arrives again.
                if (value == null)
                    return;

                _questionElements = value;

                UpdateQuestionFragment();
            }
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
                    // The command task is not awaited, so the close item is reported as handled at
                    // once.
                    ViewModel.QuitQuizCommand.ExecuteAsync().ConfigureAwait(false);
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Back goes to the view model's previous command, and the base implementation is not
        /// called, so the activity does not close on its own here.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.PreviousCommand.ExecuteAsync().ConfigureAwait(false);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_quiz_question_layout);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            _stepCounterViewQuizQuestion = FindViewById<ElementStepCounterView>(Resource.Id.stepCounterViewQuizQuestion);
            var onwardJourneyButton = FindViewById<MaterialButton>(Resource.Id.onward_journey);

            // The subscription comes before SetUp so that property changes raised while SetUp runs
            // reach the handler.
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ViewModel.SetUp().ConfigureAwait(false);
        }

        protected override void OnDestroy()
        {
            // Unsubscribing stops the view model from holding this activity and calling into its
            // views after destruction.
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            base.OnDestroy();
        }

        void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(QuizQuestionViewModel.PageTitle))
                PageTitle = ViewModel.PageTitle;
            else if (e.PropertyName == nameof(QuizQuestionViewModel.StepCounterViewModel))
                StepCounterViewModel = ViewModel.StepCounterViewModel;
            else if (e.PropertyName == nameof(QuizQuestionViewModel.QuestionElements))
                QuestionElements = ViewModel.QuestionElements;
            else if (e.PropertyName == nameof(QuizQuestionViewModel.OnwardJourneyCommand))
            {
                var onwardJourneyButton = FindViewById<MaterialButton>(Resource.Id.onward_journey);
                
                // OnwardJourneyCommand is a tuple of a string and an IAsyncCommand. Item1 and
                // Item2 each get their own binding on the same button.
                BindingBuilder
                    .Using<Button, Tuple<string, IAsyncCommand>>()
                    .Bind(onwardJourneyButton)
                    .To(ViewModel.OnwardJourneyCommand, x => x.Item1)
                    .Apply();

                BindingBuilder
                    .Using<Button, Tuple<string, IAsyncCommand>>()
                    .Bind(onwardJourneyButton)
                    .To(ViewModel.OnwardJourneyCommand, x => x.Item2)
                    .Apply();
            }
        }

        private void UpdateQuestionFragment()
        {
            var fragment =
                QuizQuestionChildFragment.Initialize(QuestionElements);

            // CommitAllowingStateLoss lets the replace run even after the activity state has been
            // saved. If the activity is then restored, the transaction may be lost.
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.fragment_container_layout, fragment)
                .CommitAllowingStateLoss();
        }
    }
}
