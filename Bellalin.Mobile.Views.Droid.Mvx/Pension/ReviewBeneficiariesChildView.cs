/*
 * Shows the review-and-confirm step for pension beneficiaries. The constructor inflates a layout
 * and caches its views. SetUp sets the title and progress indicator once, then binds the
 * beneficiary list, an info notification and a submit button to the view model. SetMargins adjusts
 * the outer spacing by acting on the first child of this view, the root of the inflated layout,
 * rather than on this view itself.
 */
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class ReviewBeneficiariesChildView : ConstraintLayout
    {
        private readonly ConstraintLayout _containerLayout;
        private readonly TextView _labelTitle;
        private readonly ElementProgressIndicatorView _progressIndicator;
        private readonly LinearLayout _beneficiariesContainer;
        private readonly ElementContextualNotificationView _beneficiariesInfo;
        private readonly ElementActionView _buttonReviewBeneficiaries;

        public ReviewBeneficiariesChildView(Context context)
            : this(context, null)
        {
        }

        public ReviewBeneficiariesChildView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public ReviewBeneficiariesChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ReviewBeneficiariesChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(
                Context,
                Resource.Layout.review_beneficiaries_childview,
                this);

            // The inflated layout's root becomes child 0 of this view. The as cast leaves the
            // field null if that child is not a ConstraintLayout, and SetMargins tolerates that.
            _containerLayout = GetChildAt(0) as ConstraintLayout;
            _progressIndicator = FindViewById<ElementProgressIndicatorView>(Resource.Id.ProgressIndicatorView);
            _beneficiariesInfo = FindViewById<ElementContextualNotificationView>(Resource.Id.ContextualStatusView);
            _beneficiariesContainer = FindViewById<LinearLayout>(Resource.Id.BeneficiariesContainer);
            _buttonReviewBeneficiaries = FindViewById<ElementActionView>(Resource.Id.ButtonReviewBeneficiaries);
            _labelTitle = FindViewById<TextView>(Resource.Id.LabelTitle);
        }

        /// <summary>
        /// The notification and submit button here are bound rather than set once, so they follow
        /// later changes of UpdateInfoViewModel and SubmitActionViewModel.
        /// </summary>
        public void SetUp(IReviewBeneficiariesChildViewModel childViewModel, IBindingBuilder bindingBuilder, IBinder binder)
        {
            _progressIndicator.SetUp(childViewModel.ProgressIndicatorViewModel);
            // The title's style and text are fixed here and are not bound to the view model.
            _labelTitle.SetStyle(ElementTextStyle.Header2);
            _labelTitle.Text = PensionStrings.ReviewAndConfirm;

            bindingBuilder
                .Using<LinearLayout, IReviewBeneficiariesChildViewModel>()
                .Bind(_beneficiariesContainer)
                .To(childViewModel, vm => vm.BeneficiariesViewModels)
                .Apply();

            bindingBuilder
                .Using<ElementContextualNotificationView, IReviewBeneficiariesChildViewModel>()
                .Bind(_beneficiariesInfo)
                .To(childViewModel, vm => vm.UpdateInfoViewModel)
                .Apply();

            bindingBuilder
                .Using<ElementActionView, IReviewBeneficiariesChildViewModel>()
                .Bind(_buttonReviewBeneficiaries)
                .To(childViewModel, vm => vm.SubmitActionViewModel)
                .Apply();
        }

        /// <summary>
        /// Applies the given margins to the inner root layout. It returns without change when that
        /// root is null or its layout parameters are not MarginLayoutParams.
        /// </summary>
        public void SetMargins(ElementMargins margins)
        {
            if (_containerLayout?.LayoutParameters is not ViewGroup.MarginLayoutParams layoutParams)
            {
                return;
            }

            // GetValue turns each ElementMargins side into the integer the margin fields take.
            // Left and Right map to start and end, so they swap sides in right-to-left layouts.
            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();
            // Assigning the parameters back makes Android lay the view out again, so the changed
            // margins take effect.
            _containerLayout.LayoutParameters = layoutParams;
        }
    }
}
