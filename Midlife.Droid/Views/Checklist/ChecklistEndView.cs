/*
 * Shows an end-of-checklist screen in portrait: a toolbar with a close item, an image, a title, a
 * body and two buttons. OnCreate inflates the layout, registers the toolbar and subscribes to the
 * view model before starting its set up without awaiting it. When the view model reports non-null
 * DisplayData, the handler stores it through the DisplayData property, which refreshes the toolbar
 * title and image. It then binds the texts and both buttons. Back and the close item both go
 * through OnBackPressed, which runs the finish command once display data exists.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Views.Droid.Mvx;
using Google.Android.Material.Button;
using Midlife.Core.ViewModels.Checklist;
using System.ComponentModel;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels;
using Bellalin.Mobile.ViewModels.Binding;
using System;

namespace Midlife.Droid.Views.Checklist
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Primary.Light")]
    public class ChecklistEndView : BaseView<ChecklistEndViewModel>
    {
        /// <summary>
        /// Last non-null display data taken from the view model; it stays null until the first
        /// DisplayData change arrives.
        /// </summary>
        private ChecklistEndDisplayData _displayData;
        private ImageView? _imageChecklistEnd;

        public ChecklistEndDisplayData DisplayData
        {
            get
            {
                return _displayData;
            }
            set
            {
                // A null value is ignored, so earlier content stays on screen; every non-null
                // assignment, even of the same object, runs UpdateContent again.
                if (value != null)
                {
                    _displayData = value;
                    UpdateContent();
                }
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Adds the close item to the toolbar; SetSupportActionBar in OnCreate is what lets
            // this menu appear on the toolbar.
            MenuInflater.Inflate(Resource.Menu.menu_top_bar_close, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            bool result;
            // Close is handled like the back button and returns true to mark the item consumed;
            // any other item is left to the base class.
            if (item.ItemId == Resource.Id.close)
            {
                OnBackPressed();
                result = true;
            }
            else
            {
                result = base.OnOptionsItemSelected(item);
            }

            return result;
        }

        /// <summary>
        /// Back, and the toolbar close item through OnOptionsItemSelected, run the finish command
        /// rather than base.OnBackPressed, so the activity is not closed here; the returned task is
        /// not awaited. Before set up has loaded the display data, base.OnBackPressed closes it.
        /// </summary>
        public override void OnBackPressed()
        {
            if (ViewModel.DisplayData == null)
            {
                base.OnBackPressed();
                return;
            }

            // Item2 is the command half of the (label, command) tuple, the same command bound to
            // the launch button, so back, close and that button all run it.
            ViewModel.DisplayData.FinishCommand.Item2.ExecuteAsync().ConfigureAwait(false);
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be set before the FindViewById calls here and in the handler, which
            // would otherwise find no views.
            SetContentView(Resource.Layout.checklist_end);

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            // Registering the toolbar as action bar makes SupportActionBar available to
            // UpdateContent for the page title.
            SetSupportActionBar(toolbar);

            _imageChecklistEnd = FindViewById<ImageView>(Resource.Id.imageChecklistEnd);

            // Subscribing before SetUp starts lets a DisplayData change raised during set up reach
            // the handler.
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            // OnCreate returns while set up runs; its results arrive only through PropertyChanged.
            ViewModel.SetUp().ConfigureAwait(false);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Bindings are applied on every non-null DisplayData change, so repeated changes apply
            // the bindings again on the same views.
            if (e.PropertyName == nameof(ViewModel.DisplayData) && ViewModel.DisplayData != null)
            {
                // Assigning through the property first updates the toolbar title and image before
                // the bindings below are applied.
                DisplayData = ViewModel.DisplayData;
                var checklistEndTitle = FindViewById<TextView>(Resource.Id.checklistEndTitle);
                var checklistEndBody = FindViewById<TextView>(Resource.Id.checklistEndBody);
                var nextButton = FindViewById<MaterialButton>(Resource.Id.nextButton);
                var launchButton = FindViewById<MaterialButton>(Resource.Id.launchButton);

                BindingBuilder.Using<TextView, ChecklistEndDisplayData>().Bind(checklistEndTitle).To(ViewModel.DisplayData, x => x.Title).Apply();
                BindingBuilder.Using<TextView, ChecklistEndDisplayData>().Bind(checklistEndBody).To(ViewModel.DisplayData, x => x.Body).Apply();
                // Each button takes a (label, command) tuple: Item1 binds the label and Item2 the
                // command; nextButton uses OnwardJourneyCommand and launchButton uses
                // FinishCommand.
                BindingBuilder.Using<Button, Tuple<string, IAsyncCommand>>().Bind(nextButton).To(ViewModel.DisplayData.OnwardJourneyCommand, x => x.Item1).Apply();
                BindingBuilder.Using<Button, Tuple<string, IAsyncCommand>>().Bind(nextButton).To(ViewModel.DisplayData.OnwardJourneyCommand, x => x.Item2).Apply();
                BindingBuilder.Using<Button, Tuple<string, IAsyncCommand>>().Bind(launchButton).To(ViewModel.DisplayData.FinishCommand, x => x.Item1).Apply();
                BindingBuilder.Using<Button, Tuple<string, IAsyncCommand>>().Bind(launchButton).To(ViewModel.DisplayData.FinishCommand, x => x.Item2).Apply();
            }
        }

        private void UpdateContent()
        {
            // Without an action bar only the title is skipped; the image is still loaded.
            if (SupportActionBar != null)
            {
                SupportActionBar.Title = DisplayData.PageTitle;
            }
            _imageChecklistEnd.LoadImageData(DisplayData.Image, this, true);
        }
    }
}
