/*
 * Non-cancelable dialog fragment showing a progress message, an optional header and an animation.
 * Texts can be set before the view exists, as Instance does before DroidSimplePopupPresenter adds
 * the fragment. They are kept in fields and copied into the labels in OnViewCreated, and later
 * setter calls update the labels directly. Completion events from the animation view are re-raised
 * as ProgressAnimationCompleted.
 */
using System;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Presentation.Droid.Animations;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Models;
using Bellalin.Mobile.Presentation.Models.Animation;
using Bellalin.Mobile.Presentation.Popup;

namespace Bellalin.Mobile.Presentation.Droid.Popup
{
    public class ProgressPopup : DialogFragment
    {
        TextView _progressTextView;
        TextView _progressHeaderTextView;
        AnimationView _animationView;

        string _progressText = string.Empty;
        string _progressHeaderText = string.Empty;

        /// <summary>
        /// Together with the assignment in OnViewCreated, this stops back presses and outside taps
        /// from dismissing the dialog.
        /// </summary>
        public override bool Cancelable => false;

        public string ProgressText
        {
            get => _progressText;
            set
            {
                _progressText = value;
                if (_progressTextView != null)
                    _progressTextView.Text = _progressText;
            }
        }

        public string ProgressHeaderText
        {
            get => _progressHeaderText;
            set
            {
                // Null becomes empty so the header label never receives null; ProgressText has no
                // such conversion.
                _progressHeaderText = value ?? string.Empty;
                if (_progressHeaderTextView != null)
                    _progressHeaderTextView.Text = _progressHeaderText;
            }
        }

        public event EventHandler<AnimationSection> ProgressAnimationCompleted;

        #region DialogFragment

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.popup_progress, container);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _progressTextView = view.FindViewById<TextView>(Resource.Id.LabelProgressMessage);
            _progressTextView.Text = ProgressText;
            _progressTextView.SetUpTextView(FontStyle.Body);

            _progressHeaderTextView = view.FindViewById<TextView>(Resource.Id.LabelProgressHeader);
            _progressHeaderTextView.Text = ProgressHeaderText;
            _progressHeaderTextView.SetUpTextView(FontStyle.HeadlineBold);         

            _animationView = view.FindViewById<AnimationView>(Resource.Id.AnimationViewProgress);
            // Removing first ensures the handler is subscribed only once on this animation view.
            _animationView.AnimationCompletionEvent -= OnAnimationViewAnimationCompletionEvent;
            _animationView.AnimationCompletionEvent += OnAnimationViewAnimationCompletionEvent;
            _animationView.Initalize(AnimationResourceLoader.ProgressPopupAnimation);            
            Cancelable = false;
            _animationView.Start(true);
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);
            // The no-title feature must be requested before the dialog's content is set, which is
            // why it is done here and not in OnStart.
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            return dialog;
        }

        public override void OnStart()
        {
            base.OnStart();
            // The window size is applied once the dialog has started: full width, with height
            // fitted to the content.
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Unsubscribing drops the animation view's reference to this fragment's handler.
            _animationView.AnimationCompletionEvent -= OnAnimationViewAnimationCompletionEvent;
        }

        #endregion

        public static ProgressPopup Instance(string progressText, string progressHeaderText = null)
        {
            // Both values go through their setters, and with no view yet they only reach the
            // backing fields.
            var popup = new ProgressPopup
            {
                ProgressText = progressText,
                ProgressHeaderText = progressHeaderText
            };

            return popup;
        }

        private void OnAnimationViewAnimationCompletionEvent(object sender, AnimationSection e)
        {
            // Re-raises the event with this popup as the sender, passing the completed section
            // through.
            ProgressAnimationCompleted?.Invoke(this, e);
        }
    }
}
