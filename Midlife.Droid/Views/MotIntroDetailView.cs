/*
 * Shows a single intro detail screen for MotIntroDetailViewModel. OnCreate sets the layout and a
 * toolbar with an up button, subscribes to PropertyChanged, then starts SetUp without awaiting it.
 * When IntroDetail changes to a non-null value, the toolbar title is set from it and a text view
 * and a button are bound to it.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Views.Droid.Mvx;
using Google.Android.Material.Button;
using Midlife.Core.ViewModels;
using Midlife.Core.ViewModels.DisplayData;
using MvvmCross.ViewModels;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Midlife.Droid.Views
{
    [Activity(
        // ReSharper disable once UnknownResource
        Theme = "@style/Theme.Primary.Light",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class MotIntroDetailView : BaseView<MotIntroDetailViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.view_mot_intro);
            
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbarMotIntroDetail);
            SetSupportActionBar(toolbar);
            // The null-conditional call leaves the up button off if there is no action bar.
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ViewModel.SetUp().ConfigureAwait(false);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes that leave IntroDetail null are ignored, so the previous bindings stay in
            // place. The views are looked up on each change rather than cached.
            if (e.PropertyName == nameof(MotIntroDetailViewModel.IntroDetail) && ViewModel.IntroDetail != null)
            {
                SupportActionBar.Title = ViewModel.IntroDetail.Title;

                var textMotIntroDetailTitle = FindViewById<TextView>(Resource.Id.textMotIntroDetailTitle);
                var buttonMotIntroDetail = FindViewById<MaterialButton>(Resource.Id.buttonMotIntroDetail);
                
                // The title text view is bound to the IntroDetail property of the display data
                // object.
                BindingBuilder.Using<TextView, MotIntroDetailDisplayData>()
                    .Bind(textMotIntroDetailTitle)
                    .To(ViewModel.IntroDetail, x => x.IntroDetail)
                    .Apply();

                // The button is bound to both items of the command tuple: Item1, the string, and
                // Item2, the IAsyncCommand.
                BindingBuilder.Using<Button, Tuple<string, IAsyncCommand>>()
                    .Bind(buttonMotIntroDetail)
                    .To(ViewModel.IntroDetail.Command, x => x.Item1)
                    .Apply();

                BindingBuilder.Using<Button, Tuple<string, IAsyncCommand>>()
                    .Bind(buttonMotIntroDetail)
                    .To(ViewModel.IntroDetail.Command, x => x.Item2)
                    .Apply();
            }
        }
    }
}
