/*
 * Shows a confirmation screen for a submitted single payment request, made of a title, a header
 * image, four titled stages and a done action. Every constructor funnels into the four-argument
 * one, which inflates the layout and caches each child view. SetUp then fills those views, so it
 * can only run after construction and needs a view model whose image, stage and done members are
 * set. The titles are fixed resource strings; the image, stage contents and button come from the
 * view model.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    /// <summary>
    /// The ConstraintLayout base only hosts the inflated layout, and the constraints between the
    /// cached children are defined in that layout resource.
    /// </summary>
    public class SinglePaymentRequestSubmittedMyMoneyChildView : ConstraintLayout
    {
        /// <summary>
        /// These fields are readonly and assigned once in the constructor. If an id is missing from
        /// the layout, FindViewById returns null and the failure only shows when SetUp dereferences
        /// the field.
        /// </summary>
        private readonly TextView _labelRequestSubmittedTitle;
        private readonly ImageView _imageRequestSubmitted;
        private readonly TextView _labelRequestSubmittedStageOneTitle;
        private readonly Bellalin.Mobile.Presentation.Droid.Elements.ElementImageTextView _labelRequestSubmittedStageOneContent;
        private readonly TextView _labelRequestSubmittedStageTwoTitle;
        private readonly Bellalin.Mobile.Presentation.Droid.Elements.ElementImageTextView _labelRequestSubmittedStageTwoContent;
        private readonly TextView _labelRequestSubmittedStageThreeTitle;
        private readonly Bellalin.Mobile.Presentation.Droid.Elements.ElementImageTextView _labelRequestSubmittedStageThreeContent;
        private readonly TextView _labelRequestSubmittedStageFourTitle;
        private readonly Bellalin.Mobile.Presentation.Droid.Elements.ElementImageTextView _labelRequestSubmittedStageFourContent;
        private readonly Bellalin.Mobile.Presentation.Droid.Elements.ElementActionView _buttonRequestSubmittedDone;

        /// <summary>
        /// Used when the view is created from code: it passes null attributes down the chain, so
        /// every creation path inflates the same layout.
        /// </summary>
        public SinglePaymentRequestSubmittedMyMoneyChildView(Context context) : this(context, null)
        {
        }

        public SinglePaymentRequestSubmittedMyMoneyChildView(Context context, IAttributeSet attrs) : this(context,
            attrs, 0)
        {
        }

        public SinglePaymentRequestSubmittedMyMoneyChildView(Context context,
            IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        /// <summary>
        /// Only this overload calls the base constructor. The others forward here with default
        /// style values of 0.
        /// </summary>
        public SinglePaymentRequestSubmittedMyMoneyChildView(Context context,
            IAttributeSet attrs,
            int defStyleAttr,
            int defStyleRes) : base(context,
            attrs,
            defStyleAttr,
            defStyleRes)
        {
            // Inflates with this view as the root, so the layout's children hang directly under
            // it. The lookups below search this view's own hierarchy, so they must come after this
            // call.
            View.Inflate(base.Context, Resource.Layout.single_payment_request_submitted_my_money_child_view, this);

            _labelRequestSubmittedTitle = base.FindViewById<TextView>(Resource.Id.LabelRequestSubmittedTitle);
            _imageRequestSubmitted = base.FindViewById<ImageView>(Resource.Id.ImageRequestSubmitted);
            _labelRequestSubmittedStageOneTitle =
                base.FindViewById<TextView>(Resource.Id.LabelRequestSubmittedStageOneTitle);
            _labelRequestSubmittedStageOneContent =
                base.FindViewById<Presentation.Droid.Elements.ElementImageTextView>(Resource.Id
                    .LabelRequestSubmittedStageOneContent);
            _labelRequestSubmittedStageTwoTitle =
                base.FindViewById<TextView>(Resource.Id.LabelRequestSubmittedStageTwoTitle);
            _labelRequestSubmittedStageTwoContent =
                base.FindViewById<Presentation.Droid.Elements.ElementImageTextView>(Resource.Id
                    .LabelRequestSubmittedStageTwoContent);
            _labelRequestSubmittedStageThreeTitle =
                base.FindViewById<TextView>(Resource.Id.LabelRequestSubmittedStageThreeTitle);
            _labelRequestSubmittedStageThreeContent =
                base.FindViewById<Presentation.Droid.Elements.ElementImageTextView>(Resource.Id
                    .LabelRequestSubmittedStageThreeContent);
            _labelRequestSubmittedStageFourTitle =
                base.FindViewById<TextView>(Resource.Id.LabelRequestSubmittedStageFourTitle);
            _labelRequestSubmittedStageFourContent =
                base.FindViewById<Presentation.Droid.Elements.ElementImageTextView>(Resource.Id
                    .LabelRequestSubmittedStageFourContent);

            _buttonRequestSubmittedDone = base.FindViewById<Presentation.Droid.Elements.ElementActionView>(Resource.Id
                .ButtonRequestSubmittedDone);
        }

        /// <summary>
        /// The titles set here ignore the view model. Only the header image, the four stage
        /// contents and the done action change with it.
        /// </summary>
        public void SetUp(ISinglePaymentRequestSubmittedMyMoneyChildViewModel viewModel)
        {
            _labelRequestSubmittedTitle.Text = SinglePaymentsRequestSubmittedMyMoneyStrings.Title;
            _labelRequestSubmittedStageOneTitle.Text = SinglePaymentsRequestSubmittedMyMoneyStrings.StageOneTitle;
            _labelRequestSubmittedStageTwoTitle.Text = SinglePaymentsRequestSubmittedMyMoneyStrings.StageTwoTitle;
            _labelRequestSubmittedStageThreeTitle.Text = SinglePaymentsRequestSubmittedMyMoneyStrings.StageThreeTitle;
            _labelRequestSubmittedStageFourTitle.Text = SinglePaymentsRequestSubmittedMyMoneyStrings.StageFourTitle;

            // Passes the view model's header image data and this view's context to the
            // LoadImageData extension, which handles the loading.
            _imageRequestSubmitted.LoadImageData(viewModel.HeaderImageData, base.Context, true);
            // Stages are bound in order from one to four, each content view paired with the stage
            // view model of the same number.
            _labelRequestSubmittedStageOneContent.SetUp(viewModel.StageOneViewModel);
            _labelRequestSubmittedStageTwoContent.SetUp(viewModel.StageTwoViewModel);
            _labelRequestSubmittedStageThreeContent.SetUp(viewModel.StageThreeViewModel);
            _labelRequestSubmittedStageFourContent.SetUp(viewModel.StageFourViewModel);
            // The done action is bound last, and what a tap does is decided by DoneViewModel.
            _buttonRequestSubmittedDone.SetUp(viewModel.DoneViewModel);
        }
    }
}
