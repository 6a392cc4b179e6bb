/*
 * A constraint-layout child view for the two-step verification prompt shown after identity checks.
 * Construction inflates its layout into itself and caches six child views. SetUp is called
 * afterwards with a child view model and a binding builder: it writes three texts directly and
 * binds the success image and two action buttons. SetUp relies on the cached fields, so it can
 * only run on a fully constructed instance.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Operations.Authentication;

namespace Bellalin.Mobile.Views.Droid.Mvx.Authentication
{
    public class MfaActivationPromptDpaUnlockChildView : ConstraintLayout
    {
        private readonly ElementImageView _mfaActivationIdvSuccessImageView;
        private readonly TextView _processingIdvHeaderTextView;
        private readonly TextView _processingIdvConfirmationMessageTextView;
        private readonly TextView _IdvTwoStepVerificationNotificationMessageTextView;
        private readonly ElementActionView _setUpTwoStepVerificationButtonActionView;
        private readonly ElementActionView _returnToDashboardButtonActionView;

        /// <summary>
        /// Each shorter constructor forwards with null attributes and zero style values until the
        /// four-argument constructor does the work.
        /// </summary>
        public MfaActivationPromptDpaUnlockChildView(Context? context) : this(context, null)
        {}

        public MfaActivationPromptDpaUnlockChildView(Context? context, IAttributeSet? attrs) : this(context, attrs, 0)
        {}

        public MfaActivationPromptDpaUnlockChildView(Context? context, IAttributeSet? attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {}

        public MfaActivationPromptDpaUnlockChildView(Context? context, IAttributeSet? attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Passing this as the root attaches the inflated layout as this view's children, which
            // must happen before the lookups below or they find nothing.
            Inflate(context, Resource.Layout.mfa_activation_prompt_dpaunlock_child_view, this);
            _mfaActivationIdvSuccessImageView = FindViewById<ElementImageView>(Resource.Id.MfaActivationIdvSuccessImageView);
            _processingIdvHeaderTextView = FindViewById<TextView>(Resource.Id.ProcessingIdvHeaderTextView);
            _processingIdvConfirmationMessageTextView = FindViewById<TextView>(Resource.Id.ProcessingIdvConfirmationMessageTextView);
            _IdvTwoStepVerificationNotificationMessageTextView = FindViewById<TextView>(Resource.Id.IdvTwoStepVerificationNotificationMessageTextView);
            _setUpTwoStepVerificationButtonActionView = FindViewById<ElementActionView>(Resource.Id.SetUpTwoStepVerificationButtonActionView);
            _returnToDashboardButtonActionView = FindViewById<ElementActionView>(Resource.Id.ReturnToDashboardButtonActionView);
        }

        public void SetUp(IMfaActivationPromptDpaUnlockChildViewModel childViewModel, IBindingBuilder bindingBuilder)
        {
            // These three texts are copied once, so later changes to the view model's strings are
            // not shown unless SetUp runs again.
            _processingIdvHeaderTextView.Text = childViewModel.ProcessingIdvHeader;
            _processingIdvConfirmationMessageTextView.Text = childViewModel.ProcessingIdvConfirmationMessage;
            _IdvTwoStepVerificationNotificationMessageTextView.Text = childViewModel.IdvTwoStepVerificationNotificationMessage;
            // The image and both buttons go through the binding builder instead; each chain names
            // the view and the view model property it reads, and ends in Apply.
            bindingBuilder.Using<ElementImageView, IMfaActivationPromptDpaUnlockChildViewModel>()
                .Bind(_mfaActivationIdvSuccessImageView)
                .To(childViewModel, x => x.MfaActivationIdvSuccessImageViewModel)
                .Apply();
            bindingBuilder.Using<ElementActionView, IMfaActivationPromptDpaUnlockChildViewModel>()
                .Bind(_setUpTwoStepVerificationButtonActionView)
                .To(childViewModel, x => x.SetUpTwoStepVerificationButtonViewModel)
                .Apply();
            bindingBuilder.Using<ElementActionView, IMfaActivationPromptDpaUnlockChildViewModel>()
                .Bind(_returnToDashboardButtonActionView)
                .To(childViewModel, x => x.ReturnToDashboardButtonViewModel)
                .Apply();
        }
    }
}
