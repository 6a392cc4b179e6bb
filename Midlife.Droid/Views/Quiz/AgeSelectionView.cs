/*
 * Runs the age question step of the quiz. OnCreate sets up the toolbar and an element list,
 * subscribes to the view model and starts SetUp without awaiting it. View model changes are routed
 * by property name: the title goes to the action bar, the question elements go to the list
 * adapter, and the onward command goes to the continue button. The quit menu item and the back
 * button each start a view model command in place of the default handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Views.Droid.Mvx;
using Google.Android.Material.Button;
using Midlife.Core.ViewModels.Quiz;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using View = Android.Views.View;

namespace Midlife.Droid.Views.Quiz
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Primary.Light")]
    public class AgeSelectionView : BaseView<AgeSelectionViewModel>
    {
        private string _pageTitle;
        private IList<ElementViewModel> _questionElements;
        private ElementBasedAdapter _adapter;

        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                // Writes straight to the action bar, which exists only after OnCreate has set the
                // toolbar as the support action bar.
                SupportActionBar.Title = PageTitle;
            }
        }

        public IList<ElementViewModel> QuestionElements
        {
            get => _questionElements;
            set
            {
                // A null list is ignored, so the adapter keeps showing the last list it was given.
                if (value is null)
                {
                    return;
                }

                _questionElements = value;
                _adapter.UpdateData(QuestionElements);
            }
        }
        
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.quiz_quit, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menu_quit)
            {
                // The command is started without waiting. Returning true marks the item as
                // handled.
                ViewModel.QuitCommand.ExecuteAsync().ConfigureAwait(false);
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
        
        public override void OnBackPressed()
        {
            // Base is not called, so back does not finish the activity here; the view model's
            // previous command decides what happens.
            ViewModel.PreviousCommand.ExecuteAsync().ConfigureAwait(false);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_age_selection);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            _adapter = new ElementBasedAdapter(this, new ElementViewHolderFactory());

            var questionRecyclerView = FindViewById<RecyclerView>(Resource.Id.rclQuestions);
            questionRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            // Tells the RecyclerView that changes to its items do not change its own size.
            questionRecyclerView.HasFixedSize = true;
            questionRecyclerView.SetAdapter(_adapter);

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ViewModel.SetUp().ConfigureAwait(false);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.PageTitle):
                    PageTitle = ViewModel.PageTitle;
                    break;

                case nameof(ViewModel.QuestionElements):
                    QuestionElements = ViewModel.QuestionElements;
                    break;

                case nameof(ViewModel.OnwardJourneyCommand):
                    // The button is looked up again on each change. The command value pairs a
                    // string with an async command, and each part is bound to the button by its
                    // own binding: Item1 in the first and Item2 in the second.
                    MaterialButton buttonOnwardJourneyOption = FindViewById<MaterialButton>(Resource.Id.btnContinue);

                    BindingBuilder.Using<Button, Tuple<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>>().Bind(
                        buttonOnwardJourneyOption).To(ViewModel.OnwardJourneyCommand, x => x.Item1).Apply();
                    BindingBuilder.Using<Button, Tuple<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>>().Bind(
                        buttonOnwardJourneyOption).To(ViewModel.OnwardJourneyCommand, x => x.Item2).Apply();
                    break;
            }
        }
    }
}
