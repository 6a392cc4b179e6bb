/*
 * Shows a view model's fund-allocation content. The constructors inflate one layout into this
 * ConstraintLayout and cache nine of its child views. SetUp then copies four strings from the view
 * model onto text labels. It hands the step counter, the expandable fund view, the contextual
 * notification and both action buttons to the binding builder, each paired with one view model
 * property. SetUp dereferences every cached field, so it relies on the constructor having found
 * each view first.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class SinglePaymentFundAllocationCalsaroManagedChildView : ConstraintLayout
    {
        private readonly ElementStepCounterView _progressIndicatorSinglePaymentCalsaroAllocate;
        private readonly TextView _labelSinglePaymentCalsaroAllocationOfFundsTitle;
        private readonly TextView _labelSinglePaymentCalsaroBasedAllocationOfFundsSubTitle;
        private readonly TextView _labelSinglePaymentCalsaroFundAllocationTitle;
        private readonly TextView _labelSinglePaymentCalsaroNoInvestmentStrategySubTitle;
        private readonly ElementExpandableView _fundSinglePaymentCalsaroAllocate;
        private readonly ElementContextualNotificationView _infoSinglePaymentCalsaroAllocate;
        private readonly ElementActionView _buttonSinglePaymentCalsaroContinue;
        private readonly ElementActionView _buttonSinglePaymentCalsaroNeedHelp;


        /// <summary>
        /// The shorter constructors forward a null attribute set and zero style values. Inflation
        /// and view lookup therefore happen only in the four-argument constructor, whichever
        /// overload Android or code calls.
        /// </summary>
        public SinglePaymentFundAllocationCalsaroManagedChildView(Context context) : this(context, null)
        {

        }

        public SinglePaymentFundAllocationCalsaroManagedChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {

        }

        public SinglePaymentFundAllocationCalsaroManagedChildView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {

        }

        public SinglePaymentFundAllocationCalsaroManagedChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs,
            defStyleAttr, defStyleRes)
        {
            // Passing this as the root attaches the inflated children to this view, which is what
            // lets the FindViewById calls below find them. Those lookups must stay after this
            // line.
            Inflate(Context, Resource.Layout.single_payment_fund_allocation_calsaro_managed_child_view, this);

            // A lookup whose id is absent from the inflated layout returns null, and that only
            // surfaces later as a NullReferenceException inside SetUp.
            _progressIndicatorSinglePaymentCalsaroAllocate = FindViewById<ElementStepCounterView>(Resource.Id.ProgressIndicatorSinglePaymentCalsaroAllocate);
            _labelSinglePaymentCalsaroAllocationOfFundsTitle = FindViewById<TextView>(Resource.Id.LabelSinglePaymentCalsaroAllocationOfFundsTitle);
            _labelSinglePaymentCalsaroBasedAllocationOfFundsSubTitle = FindViewById<TextView>(Resource.Id.LabelSinglePaymentCalsaroBasedAllocationOfFundsSubTitle);
            _labelSinglePaymentCalsaroFundAllocationTitle = FindViewById<TextView>(Resource.Id.LabelSinglePaymentCalsaroFundAllocationTitle);
            _labelSinglePaymentCalsaroNoInvestmentStrategySubTitle = FindViewById<TextView>(
                Resource.Id.LabelSinglePaymentCalsaroNoInvestmentStrategySubTitle);
            _fundSinglePaymentCalsaroAllocate = FindViewById<ElementExpandableView>(Resource.Id.FundSinglePaymentCalsaroAllocate);
            _infoSinglePaymentCalsaroAllocate = FindViewById<ElementContextualNotificationView>(Resource.Id.InfoSinglePaymentCalsaroAllocate);
            _buttonSinglePaymentCalsaroContinue = FindViewById<ElementActionView>(Resource.Id.ButtonSinglePaymentCalsaroContinue);
            _buttonSinglePaymentCalsaroNeedHelp = FindViewById<ElementActionView>(Resource.Id.ButtonSinglePaymentCalsaroNeedHelp);
        }

        public void SetUp(ISinglePaymentFundAllocationCalsaroManagedChildViewModel viewModel, IBindingBuilder bindingBuilder)
        {
            // These four assignments copy the strings once. Nothing in this method updates these
            // labels again if the view model's strings change, unlike the views handed to the
            // builder below.
            _labelSinglePaymentCalsaroAllocationOfFundsTitle.Text = viewModel.AllocationOfFunds;
            _labelSinglePaymentCalsaroBasedAllocationOfFundsSubTitle.Text = viewModel.BasedAllocationOfFunds;
            _labelSinglePaymentCalsaroFundAllocationTitle.Text = viewModel.FundAllocation;
            _labelSinglePaymentCalsaroNoInvestmentStrategySubTitle.Text = viewModel.MonthlyPaymentAllocationNoInvestmentStrategyManaged;

            // Each chain pairs one view with one view model property through Using<view type, view
            // model type>, Bind and To, ending with Apply. What reaches the view depends on the
            // builder used for that view type.
            bindingBuilder.Using<ElementStepCounterView, ISinglePaymentFundAllocationCalsaroManagedChildViewModel>().Bind(_progressIndicatorSinglePaymentCalsaroAllocate)
                .To(viewModel, x => x.ProgressIndicatorViewModel).Apply();

            bindingBuilder.Using<ElementExpandableView, ISinglePaymentFundAllocationCalsaroManagedChildViewModel>().Bind(_fundSinglePaymentCalsaroAllocate)
                .To(viewModel, x => x.FundAllocationViewModel).Apply();

            bindingBuilder.Using<ElementContextualNotificationView, ISinglePaymentFundAllocationCalsaroManagedChildViewModel>().Bind(_infoSinglePaymentCalsaroAllocate)
                .To(viewModel, x => x.ChangeInvestmentApproachViewModel).Apply();

            bindingBuilder.Using<ElementActionView, ISinglePaymentFundAllocationCalsaroManagedChildViewModel>().Bind(_buttonSinglePaymentCalsaroContinue)
                .To(viewModel, x => x.ContinueViewModel).Apply();

            // Both action buttons use the same view type pairing and differ only in the selected
            // property: ContinueViewModel above, NeedHelpViewModel here.
            bindingBuilder.Using<ElementActionView, ISinglePaymentFundAllocationCalsaroManagedChildViewModel>().Bind(_buttonSinglePaymentCalsaroNeedHelp)
                .To(viewModel, x => x.NeedHelpViewModel).Apply();
        }
    }
}
