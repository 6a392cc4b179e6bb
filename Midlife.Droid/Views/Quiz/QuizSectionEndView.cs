/*
 * Runs a quiz section-end screen that waits for display data from the view model, then fills the
 * title, body, image, action bar title and a button. The PropertyChanged handler stores the data,
 * which updates the action bar title and the image. It then binds the title, body, button text and
 * button command to that same data. The close menu item and the back key both run CloseCommand.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Views.Droid.Mvx;
using Midlife.Core.ViewModels.DisplayData.Mappers;
using Midlife.Core.ViewModels.Quiz;
using Bellalin.Mobile.ViewModels.Binding;
using Android.Widget;
using Google.Android.Material.Button;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Midlife.Droid.Views.Quiz
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Primary.Light")]
    public class QuizSectionEndView : BaseView<QuizSectionEndViewModel>
    {
        private QuizSectionEndDisplayData _quizSectionEndDisplayData;
        private ImageView _imageQuizSectionEnd;

        public QuizSectionEndDisplayData QuizSectionEndDisplayData
        {
            get => _quizSectionEndDisplayData;
            set
            {
                // Null is skipped, so UpdateContent only runs with display data present.
                if (value == null)
                    return;

                _quizSectionEndDisplayData = value;
                UpdateContent();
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
                    // Close is routed through OnBackPressed so that both paths run the same
                    // command.
                    OnBackPressed();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        public override void OnBackPressed()
        {
            ViewModel.CloseCommand.ExecuteAsync().ConfigureAwait(false);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_quiz_sectionend_layout);
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            
            // The image view is looked up here because UpdateContent, which the property handler
            // reaches, draws into it.
            _imageQuizSectionEnd = FindViewById<ImageView>(Resource.Id.quiz_sectionend_image);

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ViewModel.SetUp().ConfigureAwait(false);
        }

        void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(QuizSectionEndViewModel.SectionEndDisplayData))
            {
                QuizSectionEndDisplayData = ViewModel.SectionEndDisplayData;
                // When the data is null, the setter above has already ignored it, and returning
                // here leaves the views unbound.
                if (ViewModel.SectionEndDisplayData == null)
                    return;
                var title = FindViewById<TextView>(Resource.Id.section_end_title);
                var body = FindViewById<TextView>(Resource.Id.section_end_body);
                var button = FindViewById<MaterialButton>(Resource.Id.section_end_button);

                BindingBuilder
                    .Using<TextView, QuizSectionEndDisplayData>()
                    .Bind(title)
                    .To(ViewModel.SectionEndDisplayData, x => x.Title)
                    .Apply();

                BindingBuilder
                    .Using<TextView, QuizSectionEndDisplayData>()
                    .Bind(body)
                    .To(ViewModel.SectionEndDisplayData, x => x.Body)
                    .Apply();

                // Command is a tuple of a string and an IAsyncCommand, and each part gets its own
                // binding on the button.
                BindingBuilder
                    .Using<Button, Tuple<string, IAsyncCommand>>()
                    .Bind(button)
                    .To(ViewModel.SectionEndDisplayData.Command, x => x.Item1)
                    .Apply();

                BindingBuilder
                    .Using<Button, Tuple<string, IAsyncCommand>>()
                    .Bind(button)
                    .To(ViewModel.SectionEndDisplayData.Command, x => x.Item2)
                    .Apply();
            }
        }

        private void UpdateContent()
        {
            // The action bar may be null, so the title is set only when one exists.
            if(SupportActionBar != null)
                SupportActionBar.Title = QuizSectionEndDisplayData.PageTitle;
            
            // Draws the display data's image into the image view that OnCreate found, passing this
            // activity as the context.
            _imageQuizSectionEnd.LoadImageData(QuizSectionEndDisplayData.Image, this, true);
        }
    }
}
