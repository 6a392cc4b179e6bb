/*
 * Shows the home screen as a list in a RecyclerView, with a progress spinner and an error panel,
 * all driven by HomeViewModel through PropertyChanged. OnCreate looks up the views, builds the
 * adapter with the screen width, subscribes to the view model and starts its SetUp without
 * awaiting it. Each view model change is copied into a local property whose setter updates the UI.
 * New section data goes to the adapter and fades in, loading shows or hides the spinner, and a new
 * error object loads its image, shows the panel and rebinds the label and button. Starting a load
 * hides the error panel with fade-outs whose listener sets each view to Gone when it ends.
 */
using System;
using System.ComponentModel;
using Android.Animation;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.View;
using AndroidX.Core.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Views.Droid.Mvx;
using Google.Android.Material.Button;
using Midlife.Core.ViewModels;
using Midlife.Core.ViewModels.DisplayData;
using Midlife.Droid.Views.DisplayData;
using MvvmCross.ViewModels;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Midlife.Droid.Views
{
    [Activity(
    // ReSharper disable once UnknownResource
    Theme = "@style/Theme.Primary",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class HomeView : BaseView<HomeViewModel>
    {
        /// <summary>
        /// Set as the content description of the overflow menu item in OnCreateOptionsMenu.
        /// </summary>
        private const string ButtonMoreContentDescription = "ButtonMore";
        /// <summary>
        /// Milliseconds for every fade in and out, since it is passed straight to SetDuration.
        /// </summary>
        private const int FadeAnimationDuration = 300;

        private IHomeDisplayDataViewModel _displayDataViewModel;
        private bool _isLoadingContent;
        private HomeErrorMessageDisplayData _errorMessageDisplayData;
        private HomeRecyclerViewAdapter _adapter;
        private RecyclerView _recyclerViewHome;
        private ImageView _imageError;
        private TextView _labelError;
        private MaterialButton _buttonError;
        private ContentLoadingProgressBar _progressBarHome;
        private Group _groupHomeErrorMessage;

        public IHomeDisplayDataViewModel DisplayDataViewModel
        {
            get => _displayDataViewModel;
            // A null value, or one without a section collection, is ignored and leaves the
            // previous list on screen; only an accepted value reaches the adapter.
            set
            {
                if (value?.DisplayDataSectionCollection != null)
                {
                    _displayDataViewModel = value;
                    UpdateContentDisplayData();
                }
            }
        }

        public bool IsLoadingContent
        {
            get => _isLoadingContent;
            // Every assignment refreshes the spinner, even when the value has not changed.
            set
            {
                _isLoadingContent = value;
                UpdateLoadingSpinner();
            }
        }

        public HomeErrorMessageDisplayData ErrorMessageDisplayData
        {
            get => _errorMessageDisplayData;
            // Null is ignored, so clearing the error in the view model does not hide the panel;
            // the panel is hidden only when loading starts.
            set
            {
                if (value != null)
                {
                    _errorMessageDisplayData = value;
                    UpdateErrorDisplayData();
                }
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_home_toolbar, menu);

            var menuItem = menu.FindItem(Resource.Id.menuMore);

            // ReSharper disable once PossibleNullReferenceException
            MenuItemCompat.SetContentDescription(menuItem, ButtonMoreContentDescription);

            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menuMore)
            {
                // The command is started and not awaited, with false as its argument, so the
                // handler returns true at once while the command runs.
                ViewModel.MoreCommand.ExecuteAsync(false).ConfigureAwait(false);
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be set before any FindViewById call, or each lookup returns null.
            SetContentView(Resource.Layout.view_home);
            
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbarHome);
            SetSupportActionBar(toolbar);
            // ReSharper disable once PossibleNullReferenceException
            SupportActionBar.SetDisplayShowTitleEnabled(false);

            // Get device screen width
            var displayMetrics = new DisplayMetrics();
            WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
            // The width in pixels, for example 1080 on a 1080x1920 screen, is handed to the
            // adapter.
            int deviceWidth = displayMetrics.WidthPixels;

            _adapter = new HomeRecyclerViewAdapter(this, deviceWidth);

            _imageError = FindViewById<ImageView>(Resource.Id.imageHomeError);
            _labelError = FindViewById<TextView>(Resource.Id.textLabelHomeError);
            _buttonError = FindViewById<MaterialButton>(Resource.Id.buttonHomeError);
            _progressBarHome = FindViewById<ContentLoadingProgressBar>(Resource.Id.progressBarHome);
            // ReSharper disable once PossibleNullReferenceException
            _progressBarHome.Hide();
            _groupHomeErrorMessage = FindViewById<Group>(Resource.Id.groupHomeErrorMessage);

            _recyclerViewHome = FindViewById<RecyclerView>(Resource.Id.recyclerViewHome);

            // ReSharper disable once PossibleNullReferenceException
            _recyclerViewHome.SetLayoutManager(new LinearLayoutManager(this));
            // ReSharper disable once PossibleNullReferenceException
            _recyclerViewHome.AddItemDecoration(new VerticalListSpaceItemDecoration(Resources.GetDimensionPixelSize(Resource.Dimension.spacing_content_padding), false));
            // Tells RecyclerView that adapter changes do not alter its own size, so it can skip
            // re-measuring itself on each update.
            _recyclerViewHome.HasFixedSize = true;
            _recyclerViewHome.SetAdapter(_adapter);

            // Subscribing before SetUp means property changes raised while SetUp runs reach the
            // handler. SetUp is not awaited, so OnCreate returns before it completes.
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ViewModel.SetUp().ConfigureAwait(false);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.DisplayDataViewModel))
            {
                DisplayDataViewModel = ViewModel.DisplayDataViewModel;
            }

            if (e.PropertyName == nameof(ViewModel.IsLoadingContent))
            {
                IsLoadingContent = ViewModel.IsLoadingContent;
            }

            // Bindings are redone for each new error object, since each one carries its own
            // description and command; they are skipped when the value is null.
            if (e.PropertyName == nameof(ViewModel.ErrorMessageDisplayData))
            {
                // The setter runs first, so the image is loaded and the panel shown before the
                // label and button are bound.
                ErrorMessageDisplayData = ViewModel.ErrorMessageDisplayData;

                if (ViewModel.ErrorMessageDisplayData == null)
                {
                    return;
                }

                // The label is bound to the Description of this specific error object.
                BindingBuilder.Using<TextView, HomeErrorMessageDisplayData>()
                    .Bind(_labelError)
                    .To(ViewModel.ErrorMessageDisplayData, x => x.Description)
                    .Apply();

                // The button is bound twice to the same tuple: once to Item1, its string, and once
                // to Item2, its IAsyncCommand.
                BindingBuilder.Using<Button, Tuple<string, IAsyncCommand>>()
                    .Bind(_buttonError)
                    .To(ViewModel.ErrorMessageDisplayData.Command, x => x.Item1)
                    .Apply();

                BindingBuilder.Using<Button, Tuple<string, IAsyncCommand>>()
                    .Bind(_buttonError)
                    .To(ViewModel.ErrorMessageDisplayData.Command, x => x.Item2)
                    .Apply();
            }
        }

        private void UpdateContentDisplayData()
        {
            // The adapter takes the collection as it is. The list then fades in from transparent
            // on every update, even when it was already showing.
            _adapter.UpdateData(DisplayDataViewModel.DisplayDataSectionCollection);

            FadeInView(_recyclerViewHome);
        }

        private void UpdateLoadingSpinner()
        {
            if (IsLoadingContent)
            {
                // Starting a load clears any error panel. Stopping a load only hides the spinner
                // and does not bring the panel back.
                HideErrorGroup();
                _progressBarHome.Show();
            }
            else
            {
                _progressBarHome.Hide();
            }
        }

        private void UpdateErrorDisplayData()
        {
            // ReSharper disable once PossibleNullReferenceException
            _imageError.LoadImageData(ErrorMessageDisplayData.Image, this, true);

            ShowErrorGroup();
        }

        private void ShowErrorGroup()
        {
            // ReSharper disable once PossibleNullReferenceException
            _groupHomeErrorMessage.Visibility = ViewStates.Visible;

            // After the Group is made visible, each of the three views is faded in from alpha 0.
            FadeInView(_imageError);
            FadeInView(_labelError);
            FadeInView(_buttonError);
        }

        private void HideErrorGroup()
        {
            // ReSharper disable once PossibleNullReferenceException
            _groupHomeErrorMessage.Visibility = ViewStates.Gone;

            // Each view is set Visible at full alpha and then fades out; FadeOutAnimationListener
            // sets it to Gone when its animation ends.
            FadeOutView(_imageError);
            FadeOutView(_labelError);
            FadeOutView(_buttonError);
        }

        private void FadeInView(View view)
        {
            // Alpha drops to 0 before the view is made visible, so it does not flash at full
            // opacity. SetListener(null) clears any FadeOutAnimationListener left on the view's
            // reused animator, which would otherwise set the view Gone when this fade-in ends.
            view.Alpha = 0;
            view.Visibility = ViewStates.Visible;
            view.Animate()?.Alpha(1)?.SetDuration(FadeAnimationDuration)?.SetListener(null);
        }

        private void FadeOutView(View view)
        {
            view.Alpha = 1;
            view.Visibility = ViewStates.Visible;
            view.Animate().Alpha(0).SetDuration(FadeAnimationDuration).SetListener(new FadeOutAnimationListener(view));
        }

        /// <summary>
        /// Extends Java.Lang.Object so it can implement the Java listener interface. It holds the
        /// view it hides and acts only on end, setting that view Gone; start, repeat and cancel do
        /// nothing.
        /// </summary>
        private sealed class FadeOutAnimationListener : Java.Lang.Object, Animator.IAnimatorListener
        {
            private readonly View _animatedView;

            public FadeOutAnimationListener(View animatedView)
            {
                _animatedView = animatedView;
            }

            public void OnAnimationCancel(Animator animation)
            {
            }

            public void OnAnimationEnd(Animator animation)
            {
                _animatedView.Visibility = ViewStates.Gone;
            }

            public void OnAnimationRepeat(Animator animation)
            {
            }

            public void OnAnimationStart(Animator animation)
            {
            }
        }
    }
}
