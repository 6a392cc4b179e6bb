/*
 * Shows an editable list of fund allocations for a single payment, along with a
 * remaining-percentage row and a confirm button. SetUp stores the view model, binds the
 * remaining-value row and the confirm button through the binding builder, and then builds one
 * ElementEditableValueView per entry in FundViewModels. The fund rows are created in code rather
 * than in the layout, so their number follows the view model.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class SinglePaymentEditFundAllocationCalsaroChildView : FrameLayout
    {
        /// <summary>
        /// This field is not readonly because it is only known once SetUp runs, and
        /// PopulateFundList reads it, so SetUp must store it before building the list.
        /// </summary>
        private ISinglePaymentEditFundAllocationCalsaroChildViewModel _childViewModel;
        private readonly LinearLayout _containerFundAllocations;
        private readonly ElementPrioritizedTitleValueView _labelFundAllocationRemainingValue;
        private readonly ElementActionView _buttonConfirmAction;

        public SinglePaymentEditFundAllocationCalsaroChildView(Context context) : this(context, null)
        {

        }

        public SinglePaymentEditFundAllocationCalsaroChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {

        }

        public SinglePaymentEditFundAllocationCalsaroChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {

        }

        public SinglePaymentEditFundAllocationCalsaroChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.single_payment_edit_fund_allocation_calsaro_child_view, this);

            _containerFundAllocations = FindViewById<LinearLayout>(Resource.Id.FundContainer);
            _labelFundAllocationRemainingValue = FindViewById<ElementPrioritizedTitleValueView>(Resource.Id.PercentageToAllocate);
            _buttonConfirmAction = FindViewById<ElementActionView>(Resource.Id.ButtonConfirmAction);
        }

        public void SetUp(ISinglePaymentEditFundAllocationCalsaroChildViewModel childViewModel, IBindingBuilder bindingBuilder)
        {
            _childViewModel = childViewModel;

            bindingBuilder.Using<ElementPrioritizedTitleValueView, ISinglePaymentEditFundAllocationCalsaroChildViewModel>()
                .Bind(_labelFundAllocationRemainingValue).To(_childViewModel, (vm => vm.PercentageToAllocateViewModel))
                .Apply();

            bindingBuilder.Using<ElementActionView, ISinglePaymentEditFundAllocationCalsaroChildViewModel>()
                .Bind(_buttonConfirmAction).To(_childViewModel, (vm => vm.ConfirmActionViewModel))
                .Apply();

            PopulateFundList();
        }

        private void PopulateFundList()
        {
            // Clearing the container first makes repeated calls rebuild the list instead of
            // appending to it. With no fund view models the container stays empty.
            _containerFundAllocations.RemoveAllViews();

            // Both spacings come from dimension resources, converted to whole pixels for the
            // current screen.
            int elementSpacing = Context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingExtraSmall);
            int containerSpacing = Context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingMedium);

            for (int i = 0; i < _childViewModel.FundViewModels.Count; i++)
            {
                ElementEditableValueViewModel element = _childViewModel.FundViewModels[i];

                // Only rows after the first get a top margin, and only the last row gets the
                // bottom spacing. With three funds the top margins are 0, elementSpacing,
                // elementSpacing and the bottom margins are 0, 0, containerSpacing. A single fund
                // gets a top margin of 0 and a bottom margin of containerSpacing.
                int topMargin = i == 0 ? 0 : elementSpacing;
                int bottomMargin = i == _childViewModel.FundViewModels.Count - 1 ? containerSpacing : 0;

                // Each row fills the container's width and sizes its height to its content.
                var layoutParams = new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent){TopMargin = topMargin, BottomMargin = bottomMargin};

                var fundView = new ElementEditableValueView(Context){LayoutParameters = layoutParams};
                // Each row is set up with its own ElementEditableValueViewModel before it is
                // added, so rows appear in the same order as the view model list.
                fundView.SetUp(element);

                _containerFundAllocations.AddView(fundView);
            }
        }
    }
}
