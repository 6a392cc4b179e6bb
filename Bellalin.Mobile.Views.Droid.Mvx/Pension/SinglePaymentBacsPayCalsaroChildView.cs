/*
 * Shows the bank transfer step of a single payment: a step counter, a heading, payment
 * instructions, a set of bank detail rows, and done and need-help buttons. The constructor
 * inflates the layout and caches every child view once. SetUp then fills the fixed headings from
 * the strings resource, copies the instructions from the view model and binds each child element
 * to its own sub view model through the binding builder. SetUp must run after construction,
 * because until then the rows and buttons have no content.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class SinglePaymentBacsPayCalsaroChildView : ConstraintLayout
    {
        /// <summary>
        /// Every field is readonly and set only in the four-argument constructor, which the other
        /// constructors chain to, so each field keeps referring to the one inflated tree.
        /// </summary>
        private readonly ElementStepCounterView _stepCounterBacsPayCalsaro;
        private readonly TextView _headerTextView;
        private readonly TextView _paymentInstructionsTextView;
        private readonly TextView _bankDetailsTitle;
        private readonly ElementTitleValueWithActionView _paymentAmountView;
        private readonly ElementTitleValueWithActionView _accountNameView;
        private readonly ElementTitleValueWithActionView _paymentReferenceView;
        private readonly ElementTitleValueWithActionView _accountNumberView;
        private readonly ElementTitleValueWithActionView _sortCodeView;
        private readonly ElementActionView _buttonDone;
        private readonly ElementActionView _buttonNeedHelp;

        /// <summary>
        /// The shorter constructors fill in null attributes and zero style values and chain down to
        /// the four-argument constructor.
        /// </summary>
        public SinglePaymentBacsPayCalsaroChildView(Context context) : this(context, null)
        {

        }

        public SinglePaymentBacsPayCalsaroChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {

        }

        public SinglePaymentBacsPayCalsaroChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {

        }

        public SinglePaymentBacsPayCalsaroChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflating with this as root attaches the layout's children to this ConstraintLayout,
            // and the lookups below rely on that.
            Inflate(context, Resource.Layout.single_payment_bacs_pay_calsaro_child_view, this);

            _stepCounterBacsPayCalsaro = FindViewById<ElementStepCounterView>(Resource.Id.StepCounterBacsPayCalsaro);

            _headerTextView = FindViewById<TextView>(Resource.Id.PaymentHeadingTitle);
            _paymentInstructionsTextView = FindViewById<TextView>(Resource.Id.PaymentInstructionsLabel);

            _bankDetailsTitle = FindViewById<TextView>(Resource.Id.BankDetailsTitle);
            
            _paymentAmountView = FindViewById<ElementTitleValueWithActionView>(Resource.Id.PaymentAmountView);
            _accountNameView = FindViewById<ElementTitleValueWithActionView>(Resource.Id.AccountNameView);
            _paymentReferenceView = FindViewById<ElementTitleValueWithActionView>(Resource.Id.PaymentReferenceView);
            _accountNumberView = FindViewById<ElementTitleValueWithActionView>(Resource.Id.AccountNumberView);
            _sortCodeView = FindViewById<ElementTitleValueWithActionView>(Resource.Id.SortCodeView);

            _buttonDone = FindViewById<ElementActionView>(Resource.Id.DoneButton);
            _buttonNeedHelp = FindViewById<ElementActionView>(Resource.Id.NeedHelpButton);
        }

        public void SetUp(ISinglePaymentBacsPayCalsaroChildViewModel childViewModel, IBindingBuilder bindingBuilder)
        {
            // The heading and the bank details title come from static strings, while the
            // instructions are read from the view model once here. The instructions are assigned,
            // not bound, so a later change to PaymentInstructions does not show.
            _headerTextView.Text = SinglePaymentBacsPayCalsaroStrings.PayUsingOnlineBanking;
            _paymentInstructionsTextView.Text = childViewModel.PaymentInstructions;

            _bankDetailsTitle.Text = SinglePaymentBacsPayCalsaroStrings.BellalinBankTransferDetails;

            // Each chain below pairs one cached element with the sub view model picked out by the
            // lambda and ends with Apply. The step counter comes first, then the five bank detail
            // rows, then the two buttons.
            bindingBuilder.Using<ElementStepCounterView, ISinglePaymentBacsPayCalsaroChildViewModel>()
                .Bind(_stepCounterBacsPayCalsaro).To(childViewModel, (vm => vm.ProgressIndicatorViewModel))
                .Apply();

            // The five rows share the ElementTitleValueWithActionView type and differ only in
            // which cached view and which view model property they pair.
            bindingBuilder.Using<ElementTitleValueWithActionView, ISinglePaymentBacsPayCalsaroChildViewModel>()
                .Bind(_paymentAmountView).To(childViewModel, (vm => vm.PaymentAmountViewModel))
                .Apply();

            bindingBuilder.Using<ElementTitleValueWithActionView, ISinglePaymentBacsPayCalsaroChildViewModel>()
                .Bind(_accountNameView).To(childViewModel, (vm => vm.AccountNameViewModel))
                .Apply();

            bindingBuilder.Using<ElementTitleValueWithActionView, ISinglePaymentBacsPayCalsaroChildViewModel>()
                .Bind(_paymentReferenceView).To(childViewModel, (vm => vm.PaymentReferenceViewModel))
                .Apply();

            bindingBuilder.Using<ElementTitleValueWithActionView, ISinglePaymentBacsPayCalsaroChildViewModel>()
                .Bind(_accountNumberView).To(childViewModel, (vm => vm.AccountNumberViewModel))
                .Apply();

            bindingBuilder.Using<ElementTitleValueWithActionView, ISinglePaymentBacsPayCalsaroChildViewModel>()
                .Bind(_sortCodeView).To(childViewModel, (vm => vm.SortCodeViewModel))
                .Apply();

            bindingBuilder.Using<ElementActionView, ISinglePaymentBacsPayCalsaroChildViewModel>()
                .Bind(_buttonDone).To(childViewModel, (vm => vm.DoneViewModel))
                .Apply();

            bindingBuilder.Using<ElementActionView, ISinglePaymentBacsPayCalsaroChildViewModel>()
                .Bind(_buttonNeedHelp).To(childViewModel, (vm => vm.NeedHelpViewModel))
                .Apply();
        }
    }
}
