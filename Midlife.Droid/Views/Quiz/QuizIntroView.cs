/*
 * Shows the quiz intro screen and fills it once the view model supplies display data. OnCreate
 * inflates the layout, sets up the toolbar with an up button and finds the image, title,
 * description and continue button. It then subscribes to the view model's PropertyChanged and
 * starts SetUp without awaiting it. A non-null QuizIntro change is first stored through the
 * QuizIntro property, which sets the action bar title and image. The title, description and button
 * are then bound to that same data. The handler is attached before SetUp starts, so a QuizIntro
 * change raised during setup still reaches it.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Views.Droid.Mvx;
using Google.Android.Material.Button;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels.DisplayData;
using Midlife.Core.ViewModels.Quiz;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using View = Android.Views.View;

namespace Midlife.Droid.Views.Quiz
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Primary.Light")]
    public class QuizIntroView : BaseView<QuizIntroViewModel>
    {
        /// <summary>
        /// Set as the content description so UI tests can find the button; screen readers will read
        /// this fixed text too.
        /// </summary>
        private const string ButtonContinueAccessibilityIdentifier = "ButtonContinue";

        private TextView _labelQuizIntroTitle;
        private TextView _labelQuizIntroDescription;
        private MaterialButton _buttonQuizIntroContinue;
        /// <summary>
        /// Last non-null display data received; UpdateContent reads it through the QuizIntro
        /// property.
        /// </summary>
        private QuizIntroDisplayData _quizIntro;
        private ImageView _imageQuizIntro;

        public QuizIntroDisplayData QuizIntro
        {
            get => _quizIntro;
            set
            {
                // Nulls are skipped so UpdateContent never dereferences a null QuizIntro.
                if (value is null)
                {
                    return;
                }

                _quizIntro = value;
                UpdateContent();
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_quiz_intro);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            _imageQuizIntro = FindViewById<ImageView>(Resource.Id.imageQuizIntro);

            _labelQuizIntroTitle = FindViewById<TextView>(Resource.Id.labelQuizIntroTitle);
            _labelQuizIntroDescription = FindViewById<TextView>(Resource.Id.labelQuizIntroDescription);

            _buttonQuizIntroContinue = FindViewById<MaterialButton>(Resource.Id.buttonQuizIntroContinue);
            _buttonQuizIntroContinue.ContentDescription = ButtonContinueAccessibilityIdentifier;

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            // OnCreate returns before setup completes, so the views stay empty until the view
            // model raises a QuizIntro change.
            ViewModel.SetUp().ConfigureAwait(false);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only QuizIntro changes are handled; other property names, and a QuizIntro change
            // whose value is null, fall through and do nothing.
            switch (e.PropertyName)
            {
                // The property setter runs first to update title and image, then the text and
                // button bindings use the same display data.
                case nameof(ViewModel.QuizIntro) when ViewModel.QuizIntro != null:
                    QuizIntro = ViewModel.QuizIntro;

                    BindingBuilder.Using<TextView, QuizIntroDisplayData>()
                        .Bind(_labelQuizIntroTitle)
                        .To(ViewModel.QuizIntro, x => x.Title)
                        .Apply();

                    BindingBuilder.Using<TextView, QuizIntroDisplayData>()
                        .Bind(_labelQuizIntroDescription)
                        .To(ViewModel.QuizIntro, x => x.Description)
                        .Apply();

                    // The button gets one binding for each item of the Command tuple: this one for
                    // the string in Item1, the next for the IAsyncCommand in Item2.
                    BindingBuilder.Using<Button, Tuple<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>>()
                        .Bind(_buttonQuizIntroContinue)
                        .To(ViewModel.QuizIntro.Command, x => x.Item1)
                        .Apply();
                    BindingBuilder.Using<Button, Tuple<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>>()
                        .Bind(_buttonQuizIntroContinue)
                        .To(ViewModel.QuizIntro.Command, x => x.Item2)
                        .Apply();
                    break;
            }
        }

        /// <summary>
        /// Runs each time a non-null QuizIntro is assigned, so it can dereference QuizIntro freely,
        /// but it relies on OnCreate having already found _imageQuizIntro.
        /// </summary>
        private void UpdateContent()
        {
            // The title is only set when a toolbar action bar exists.
            if (SupportActionBar != null)
            {
                // PageTitle goes to the action bar and is separate from Title, which the title
                // label is bound to.
                SupportActionBar.Title = QuizIntro.PageTitle;
            }

            // The activity itself is passed as the second argument, and the image is loaded again
            // on every update.
            _imageQuizIntro.LoadImageData(QuizIntro.ImageData, this);
        }
    }
}
