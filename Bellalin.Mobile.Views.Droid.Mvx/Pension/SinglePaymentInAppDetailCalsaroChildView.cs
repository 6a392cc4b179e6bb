/*
 * Lays out a form section with a step counter, headings, pickers, text inputs, radio-card groups,
 * a notification, links and two buttons, all inflated from one layout and cached by the
 * constructors. SetUp wires them to one child view model in two passes. First, most elements get
 * their own view model handed straight to their SetUp method. Then the binding builder attaches
 * two ConstraintLayout groups to show flags, binds the tax-relief notification, and binds the
 * unemployed-payment links view to both its content and a ShowPaymentDescription flag. SetUp
 * dereferences every cached field, so the constructor must have completed first.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements.SelectionCards;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class SinglePaymentInAppDetailCalsaroChildView : ConstraintLayout
    {
        /// <summary>
        /// Fields are assigned only in the four-argument constructor and read only in SetUp. Being
        /// readonly keeps them fixed to the views found in the inflated layout.
        /// </summary>
        private readonly ElementStepCounterView _progressIndicator;
        private readonly ElementTextView _labelTitle;
        private readonly ElementLinksView _linkAntiFinancialCrimeChecks;
        private readonly ElementTextView _labelAboutYouHeader;
        private readonly ElementPickerWithTextAndIconView _pickerResidentialStatus;
        private readonly ElementPickerWithTextAndIconView _pickerEmploymentStatus;
        private readonly ElementTextView _labelAboutThePaymentHeader;
        private readonly ElementTextView _labelPaymentAmountHeader;
        /// <summary>
        /// This is the only element field that gets no direct SetUp call; it receives everything
        /// through the two bindings at the end of SetUp.
        /// </summary>
        private readonly ElementLinksView _linkUnemployedPaymentDescription;
        private readonly ElementTextInputView _inputPaymentAmount;
        private readonly ElementContextualNotificationView _infoTaxRelief;
        private readonly ElementPickerWithTextAndIconView _pickerSourceOfFunds;
        private readonly ElementTextView _labelOtherSourceOfFundsInputHeader;
        private readonly ElementTextInputView _inputOtherSourceOfFunds;
        private readonly ElementTextView _labelPaymentMethodHeader;
        private readonly ElementRadioButtonSelectionCardGroupView _radioButtonGroupPaymentMethod;
        private readonly ElementTextView _labelAccountTypeMethodHeader;
        private readonly ElementRadioButtonSelectionCardGroupView _radioButtonGroupAccountType;
        private readonly ElementTextView _labelMoreAboutYouHeader;
        private readonly ElementTextView _labelMoreAboutYouDescription;
        private readonly ElementTextView _labelOccupationInputHeader;
        private readonly ElementTextInputView _inputOccupation;
        private readonly ElementTextView _labelSalaryInputHeader;
        private readonly ElementTextInputView _inputSalary;
        private readonly ElementActionView _buttonNext;
        private readonly ElementActionView _buttonNeedHelp;
        /// <summary>
        /// A ConstraintLayout Group applies its visibility to every view it references, so binding
        /// a group affects a whole block of views at once rather than a single view.
        /// </summary>
        private readonly Group _groupOtherFundSourceCalsaro;
        private readonly Group _groupMoreAboutYouCalsaro;

        /// <summary>
        /// The shorter constructors forward a null attribute set and zero style values. All
        /// inflation and lookup therefore runs in the four-argument constructor, whichever overload
        /// is used.
        /// </summary>
        public SinglePaymentInAppDetailCalsaroChildView(Context context) : this(context, null)
        {

        }

        public SinglePaymentInAppDetailCalsaroChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {

        }

        public SinglePaymentInAppDetailCalsaroChildView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {

        }

        public SinglePaymentInAppDetailCalsaroChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(
            context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflate must precede the lookups. With this as the root, the layout's children
            // become children of this view, and FindViewById searches only this view's subtree.
            Inflate(context, Resource.Layout.single_payment_in_app_detail_calsaro_child_view, this);

            // A lookup whose id is missing from the inflated layout returns null, and the failure
            // shows up only when SetUp dereferences that field.
            _progressIndicator = FindViewById<ElementStepCounterView>(Resource.Id.ProgressIndicatorSinglePaymentInAppDetailCalsaro);
            _labelTitle = FindViewById<ElementTextView>(Resource.Id.LabelTitleSinglePaymentInAppDetailCalsaro);
            _linkAntiFinancialCrimeChecks = FindViewById<ElementLinksView>(Resource.Id.LinkAntiFinancialCrimeChecksSinglePaymentInAppDetailCalsaro);
            _labelAboutYouHeader = FindViewById<ElementTextView>(Resource.Id.LabelAboutYouHeaderSinglePaymentInAppDetailCalsaro);
            _pickerResidentialStatus = FindViewById<ElementPickerWithTextAndIconView>(Resource.Id.PickerResidentialStatusSinglePaymentInAppDetailCalsaro);
            _pickerEmploymentStatus = FindViewById<ElementPickerWithTextAndIconView>(Resource.Id.PickerEmploymentStatusSinglePaymentInAppDetailCalsaro);
            _labelAboutThePaymentHeader = FindViewById<ElementTextView>(Resource.Id.LabelAboutThePaymentHeaderSinglePaymentInAppDetailCalsaro);
            _labelPaymentAmountHeader = FindViewById<ElementTextView>(Resource.Id.LabelPaymentAmountHeaderSinglePaymentInAppDetailCalsaro);
            _linkUnemployedPaymentDescription = FindViewById<ElementLinksView>(Resource.Id.LinkUnemployedPaymentDescriptionSinglePaymentInAppDetailCalsaro);
            _inputPaymentAmount = FindViewById<ElementTextInputView>(Resource.Id.InputPaymentAmountSinglePaymentInAppDetailCalsaro);
            _infoTaxRelief = FindViewById<ElementContextualNotificationView>(Resource.Id.InfoTaxReliefSinglePaymentInAppDetailCalsaro);
            _pickerSourceOfFunds = FindViewById<ElementPickerWithTextAndIconView>(Resource.Id.PickerSourceOfFundsSinglePaymentInAppDetailCalsaro);
            _labelOtherSourceOfFundsInputHeader = FindViewById<ElementTextView>(Resource.Id.LabelOtherSourceOfFundsInputHeaderSinglePaymentInAppDetailCalsaro);
            _inputOtherSourceOfFunds = FindViewById<ElementTextInputView>(Resource.Id.InputOtherSourceOfFundsSinglePaymentInAppDetailCalsaro);
            _labelPaymentMethodHeader = FindViewById<ElementTextView>(Resource.Id.LabelPaymentMethodHeaderSinglePaymentInAppDetailCalsaro);
            _radioButtonGroupPaymentMethod = FindViewById<ElementRadioButtonSelectionCardGroupView>(Resource.Id.RadioButtonGroupPaymentMethodSinglePaymentInAppDetailCalsaro);
            _labelAccountTypeMethodHeader = FindViewById<ElementTextView>(Resource.Id.LabelAccountTypeHeaderSinglePaymentInAppDetailCalsaro);
            _radioButtonGroupAccountType = FindViewById<ElementRadioButtonSelectionCardGroupView>(Resource.Id.RadioButtonGroupAccountTypeSinglePaymentInAppDetailCalsaro);
            _labelMoreAboutYouHeader = FindViewById<ElementTextView>(Resource.Id.LabelMoreAboutYouHeaderSinglePaymentInAppDetailCalsaro);
            _labelMoreAboutYouDescription = FindViewById<ElementTextView>(Resource.Id.LabelMoreAboutYouDescriptionSinglePaymentInAppDetailCalsaro); 
            _labelOccupationInputHeader = FindViewById<ElementTextView>(Resource.Id.LabelOccupationInputHeaderSinglePaymentInAppDetailCalsaro);
            _inputOccupation = FindViewById<ElementTextInputView>(Resource.Id.InputOccupationSinglePaymentInAppDetailCalsaro);
            _labelSalaryInputHeader = FindViewById<ElementTextView>(Resource.Id.LabelSalaryInputHeaderSinglePaymentInAppDetailCalsaro);
            _inputSalary = FindViewById<ElementTextInputView>(Resource.Id.InputSalarySinglePaymentInAppDetailCalsaro);
            _buttonNext = FindViewById<ElementActionView>(Resource.Id.ButtonNextSinglePaymentInAppDetailCalsaro);
            _buttonNeedHelp = FindViewById<ElementActionView>(Resource.Id.ButtonNeedHelpSinglePaymentInAppDetailCalsaro);
            
            // The two groups are found like any other view, since a Group is itself a View placed
            // in the layout.
            _groupOtherFundSourceCalsaro = FindViewById<Group>(Resource.Id.GroupOtherFundSourceCalsaro);
            _groupMoreAboutYouCalsaro = FindViewById<Group>(Resource.Id.GroupMoreAboutYouCalsaro);
        }

        /// <summary>
        /// The direct SetUp calls run first and the builder bindings after. The tax-relief
        /// notification takes part in both: it is set up from TaxReliefInfoViewModel and then bound
        /// to that same property.
        /// </summary>
        public void SetUp(ISinglePaymentInAppDetailCalsaroChildViewModel childViewModel, IBindingBuilder bindingBuilder, IBinder binder)
        {
            // Each call hands the element the property's value as it is at this moment, so a
            // property that is still null here reaches the element as null.
            _progressIndicator.SetUp(childViewModel.ProgressIndicatorViewModel);
            _labelTitle.SetUp(childViewModel.HeaderViewModel);
            _linkAntiFinancialCrimeChecks.SetUp(childViewModel.AntiFinancialCrimeChecksViewModel);
            _labelAboutYouHeader.SetUp(childViewModel.AboutYouHeaderViewModel);
            _pickerResidentialStatus.SetUp(childViewModel.ResidentialStatusElementPickerViewModel);
            _pickerEmploymentStatus.SetUp(childViewModel.EmploymentStatusElementPickerViewModel);
            _labelAboutThePaymentHeader.SetUp(childViewModel.AboutThePaymentHeaderViewModel);
            _labelPaymentAmountHeader.SetUp(childViewModel.PaymentInputHeaderViewModel);
            _inputPaymentAmount.SetUp(childViewModel.PaymentInputViewModel);
            _infoTaxRelief.SetUp(childViewModel.TaxReliefInfoViewModel);
            _pickerSourceOfFunds.SetUp(childViewModel.SourceOfFundsElementPickerViewModel);
            _labelOtherSourceOfFundsInputHeader.SetUp(childViewModel.OtherSourceOfFundsInputHeaderViewModel);
            _inputOtherSourceOfFunds.SetUp(childViewModel.OtherSourceOfFundsInputViewModel);
            _labelPaymentMethodHeader.SetUp(childViewModel.PaymentMethodHeaderViewModel);
            _radioButtonGroupPaymentMethod.SetUp(childViewModel.PaymentMethodRadioGroupViewModel);
            _labelAccountTypeMethodHeader.SetUp(childViewModel.AccountTypeHeaderViewModel);
            _radioButtonGroupAccountType.SetUp(childViewModel.AccountTypeRadioGroupViewModel);
            _labelMoreAboutYouHeader.SetUp(childViewModel.MoreAboutYouHeaderViewModel);
            _labelMoreAboutYouDescription.SetUp(childViewModel.MoreAboutYouDescriptionViewModel);
            _labelOccupationInputHeader.SetUp(childViewModel.OccupationHeaderViewModel);
            _inputOccupation.SetUp(childViewModel.OccupationInputViewModel);
            _labelSalaryInputHeader.SetUp(childViewModel.SalaryHeaderViewModel);
            _inputSalary.SetUp(childViewModel.SalaryInputViewModel);
            // The Next button is set up from ContinueViewModel; no property named after Next
            // exists in these calls.
            _buttonNext.SetUp(childViewModel.ContinueViewModel);
            _buttonNeedHelp.SetUp(childViewModel.NeedHelpViewModel);

            // Binding the group rather than a single view means whatever the builder does with
            // ShowOtherSourceOfFundsInput applies to every view the group references at once.
            bindingBuilder.Using<Group, ISinglePaymentInAppDetailCalsaroChildViewModel>().Bind(_groupOtherFundSourceCalsaro)
                .To(childViewModel, x => x.ShowOtherSourceOfFundsInput)
                .Apply();
            
            // This follows the same pattern for the second group, driven by ShowMoreAboutYou.
            bindingBuilder.Using<Group, ISinglePaymentInAppDetailCalsaroChildViewModel>().Bind(_groupMoreAboutYouCalsaro)
                .To(childViewModel, x => x.ShowMoreAboutYou)
                .Apply();

            // This notification already received TaxReliefInfoViewModel from its SetUp call above;
            // this binding ties it to the same property a second time through the builder.
            bindingBuilder.Using<ElementContextualNotificationView, ISinglePaymentInAppDetailCalsaroChildViewModel>().Bind(_infoTaxRelief)
                .To(childViewModel, x => x.TaxReliefInfoViewModel)
                .Apply();

            // The links view is bound twice with the same Using pairing: here to its content view
            // model, and below to ShowPaymentDescription. These two bindings are its only source
            // of content.
            bindingBuilder.Using<ElementLinksView, ISinglePaymentInAppDetailCalsaroChildViewModel>().Bind(_linkUnemployedPaymentDescription)
                .To(childViewModel, x => x.UnemployedPaymentDescriptionViewModel)
                .Apply();

            bindingBuilder.Using<ElementLinksView, ISinglePaymentInAppDetailCalsaroChildViewModel>().Bind(_linkUnemployedPaymentDescription)
                .To(childViewModel, x => x.ShowPaymentDescription)
                .Apply();

        }
    }
}
