/*
 * Builds an Android form screen for a single pension payment, grouped into sections about the
 * person, the payment, a bank account and further personal details. The four-argument constructor
 * inflates one layout into this view and caches every child it needs in read-only fields. SetUp
 * must run after construction: it writes fixed label text, binds each element to its matching
 * sub-view-model through the binding builder, and binds four ConstraintLayout groups to boolean
 * flags. One flag, ShowBankAccountValidationError, is routed through the binder to
 * ShowBankValidationError instead, because showing or hiding that error changes several views at
 * once and may scroll to them.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;
namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    /// <summary>
    /// Derives from ConstraintLayout so the inflated children sit directly inside it, the Group
    /// helpers can toggle them, and SetTopMargin can cast a child's layout parameters to
    /// ConstraintLayout.LayoutParams.
    /// </summary>
    public class SinglePaymentDetailsMyMoneyChildView : ConstraintLayout
    {
        /// <summary>
        /// All fields are assigned once, in the four-argument constructor, by id lookup.
        /// FindViewById returns null when the layout has no view with that id, and any such field
        /// would then fail with a NullReferenceException when SetUp uses it.
        /// </summary>
        readonly ElementStepCounterView _progressIndicatorSinglePaymentDetailsMyMoney;
        readonly TextView _labelSinglePaymentDetailsMyMoneyTitle;
        readonly ElementLinksView _linkSinglePaymentDetailsMyMoneySubtitle;
        readonly TextView _labelSinglePaymentDetailsMyMoneySectionOneTitle;
        readonly ElementPickerWithTextAndIconView _pickerSinglePaymentDetailsMyMoneyResidentialStatus;
        readonly ElementPickerWithTextAndIconView _pickerSinglePaymentDetailsMyMoneyEmploymentStatus;
        readonly TextView _labelSinglePaymentDetailsMyMoneySectionTwoTitle;
        readonly ElementPickerWithTextAndIconView _pickerSinglePaymentDetailsMyMoneyFundSource;
        readonly TextView _labelSinglePaymentDetailsMyMoneyOtherFundSource;
        readonly ElementTextInputView _inputSinglePaymentDetailsMyMoneyOtherFundSource;
        readonly TextView _labelSinglePaymentDetailsMyMoneyPaymentAmount;
        readonly ElementLinksView _linkSinglePaymentDetailsMyMoneyPaymentAmount;
        readonly ElementTextInputView _inputSinglePaymentDetailsMyMoneyPaymentAmount;
        readonly ElementContextualNotificationView _infoSinglePaymentDetailsMyMoneyTaxRelief;
        readonly TextView _labelSinglePaymentDetailsMyMoneySectionThreeTitle;
        readonly TextView _labelSinglePaymentDetailsMyMoneySectionThreeDescription;
        /// <summary>
        /// A separate anchor view, not the error element itself, is what ShowBankValidationError
        /// scrolls into view when a bank account error appears.
        /// </summary>
        readonly View _bankAccountErrorScrollPoint;
        /// <summary>
        /// The background behind the bank account fields takes an error colour or the standard
        /// colour, depending on the validation flag.
        /// </summary>
        readonly View _backgroundSinglePaymentDetailsMyMoneyAccountValidation;
        readonly ElementTextWithLeadingImageView _errorSinglePaymentDetailsMyMoneyAccountDetails;
        readonly ElementPickerWithTextAndIconView _pickerSinglePaymentDetailsMyMoneyAccountType;
        /// <summary>
        /// The roll number label is the only view whose top margin changes at run time;
        /// ShowBankValidationError widens it while the error shows.
        /// </summary>
        readonly TextView _labelSinglePaymentDetailsMyMoneyAccountHolder;
        readonly ElementTextInputView _inputSinglePaymentDetailsMyMoneyAccountHolder;
        readonly TextView _labelSinglePaymentDetailsMyMoneyAccountNumber;
        readonly ElementTextInputView _inputSinglePaymentDetailsMyMoneyAccountNumber;
        readonly TextView _labelSinglePaymentDetailsMyMoneySortCode;
        readonly ElementTextInputView _inputSinglePaymentDetailsMyMoneySortCode;
        readonly TextView _labelSinglePaymentDetailsMyMoneyRollNumber;
        readonly ElementTextInputView _inputSinglePaymentDetailsMyMoneyRollNumber;
        readonly TextView _labelSinglePaymentDetailsMyMoneySectionFourTitle;
        readonly TextView _labelSinglePaymentDetailsMyMoneySectionFourDescription;
        readonly TextView _labelSinglePaymentDetailsMyMoneyOccupation;
        readonly ElementTextInputView _inputSinglePaymentDetailsMyMoneyOccupation;
        readonly TextView _labelSinglePaymentDetailsMyMoneyCurrentSalary;
        readonly ElementTextInputView _inputSinglePaymentDetailsMyMoneyCurrentSalary;
        readonly ElementActionView _buttonSinglePaymentDetailsMyMoneyNext;
        readonly ElementActionView _buttonSinglePaymentDetailsMyMoneyNeedHelp;
        /// <summary>
        /// Each Group shows or hides, as one, the views it references in the layout. Each group is
        /// driven by a single boolean in SetUp.
        /// </summary>
        readonly Group _groupNonUkRestrictedElements;
        readonly Group _groupOtherFundSource;
        readonly Group _groupBusinessAccountRestrictedElements;
        readonly Group _groupMoreAboutYou;

        /// <summary>
        /// Each shorter constructor passes null or 0 for the missing arguments, so creation from
        /// code and inflation from XML both end in the four-argument constructor, which does all
        /// the setup.
        /// </summary>
        public SinglePaymentDetailsMyMoneyChildView(Context context) : this(context, null) { }

        public SinglePaymentDetailsMyMoneyChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public SinglePaymentDetailsMyMoneyChildView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }

        /// <summary>
        /// Runs the base constructor first, then inflates the layout and resolves every child, so
        /// the view is complete before anyone calls SetUp.
        /// </summary>
        public SinglePaymentDetailsMyMoneyChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Passing this as the root attaches the layout's children to this view. This must come
            // before the lookups below, because FindViewById searches only views already attached
            // here.
            Inflate(context, Resource.Layout.single_payment_details_mymoney_child_view, this);

            // Each lookup gives the id and the element type. If the layout holds a different class
            // under that id, the cast fails here and not later.
            _progressIndicatorSinglePaymentDetailsMyMoney = FindViewById<ElementStepCounterView>(Resource.Id.ProgressIndicatorSinglePaymentDetailsMyMoney);
            _labelSinglePaymentDetailsMyMoneyTitle = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneyTitle);
            _linkSinglePaymentDetailsMyMoneySubtitle = FindViewById<ElementLinksView>(Resource.Id.LinkSinglePaymentDetailsMyMoneySubtitle);
            _labelSinglePaymentDetailsMyMoneySectionOneTitle = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneySectionOneTitle);
            _pickerSinglePaymentDetailsMyMoneyResidentialStatus = FindViewById<ElementPickerWithTextAndIconView>(Resource.Id.PickerSinglePaymentDetailsMyMoneyResidentialStatus);
            _pickerSinglePaymentDetailsMyMoneyEmploymentStatus = FindViewById<ElementPickerWithTextAndIconView>(Resource.Id.PickerSinglePaymentDetailsMyMoneyEmploymentStatus);
            _labelSinglePaymentDetailsMyMoneySectionTwoTitle = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneySectionTwoTitle);
            _pickerSinglePaymentDetailsMyMoneyFundSource = FindViewById<ElementPickerWithTextAndIconView>(Resource.Id.PickerSinglePaymentDetailsMyMoneyFundSource);
            _labelSinglePaymentDetailsMyMoneyOtherFundSource = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneyOtherFundSource);
            _inputSinglePaymentDetailsMyMoneyOtherFundSource = FindViewById<ElementTextInputView>(Resource.Id.InputSinglePaymentDetailsMyMoneyOtherFundSource);
            _labelSinglePaymentDetailsMyMoneyPaymentAmount = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneyPaymentAmount);
            _linkSinglePaymentDetailsMyMoneyPaymentAmount = FindViewById<ElementLinksView>(Resource.Id.LinkSinglePaymentDetailsMyMoneyPaymentAmount);
            _inputSinglePaymentDetailsMyMoneyPaymentAmount = FindViewById<ElementTextInputView>(Resource.Id.InputSinglePaymentDetailsMyMoneyPaymentAmount);
            _infoSinglePaymentDetailsMyMoneyTaxRelief = FindViewById<ElementContextualNotificationView>(Resource.Id.InfoSinglePaymentDetailsMyMoneyTaxRelief);
            _labelSinglePaymentDetailsMyMoneySectionThreeTitle = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneySectionThreeTitle);
            _labelSinglePaymentDetailsMyMoneySectionThreeDescription = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneySectionThreeDescription);
            // The resource id name differs from the field name, so search by the id when tracing
            // this anchor in the layout.
            _bankAccountErrorScrollPoint = FindViewById<View>(Resource.Id.ViewBankAccountErrorScrollPointSinglePaymentDetailsMyMoney);
            _backgroundSinglePaymentDetailsMyMoneyAccountValidation = FindViewById<View>(Resource.Id.BackgroundSinglePaymentDetailsMyMoneyAccountValidation);
            _errorSinglePaymentDetailsMyMoneyAccountDetails = FindViewById<ElementTextWithLeadingImageView>(Resource.Id.ErrorSinglePaymentDetailsMyMoneyAccountDetails);
            _pickerSinglePaymentDetailsMyMoneyAccountType = FindViewById<ElementPickerWithTextAndIconView>(Resource.Id.PickerSinglePaymentDetailsMyMoneyAccountType);
            _labelSinglePaymentDetailsMyMoneyAccountHolder = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneyAccountHolder);
            _inputSinglePaymentDetailsMyMoneyAccountHolder = FindViewById<ElementTextInputView>(Resource.Id.InputSinglePaymentDetailsMyMoneyAccountHolder);
            _labelSinglePaymentDetailsMyMoneyAccountNumber = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneyAccountNumber);
            _inputSinglePaymentDetailsMyMoneyAccountNumber = FindViewById<ElementTextInputView>(Resource.Id.InputSinglePaymentDetailsMyMoneyAccountNumber);
            _labelSinglePaymentDetailsMyMoneySortCode = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneySortCode);
            _inputSinglePaymentDetailsMyMoneySortCode = FindViewById<ElementTextInputView>(Resource.Id.InputSinglePaymentDetailsMyMoneySortCode);
            _labelSinglePaymentDetailsMyMoneyRollNumber = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneyRollNumber);
            _inputSinglePaymentDetailsMyMoneyRollNumber = FindViewById<ElementTextInputView>(Resource.Id.InputSinglePaymentDetailsMyMoneyRollNumber);
            _labelSinglePaymentDetailsMyMoneySectionFourTitle = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneySectionFourTitle);
            _labelSinglePaymentDetailsMyMoneySectionFourDescription = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneySectionFourDescription);
            _labelSinglePaymentDetailsMyMoneyOccupation =  FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneyOccupation);
            _inputSinglePaymentDetailsMyMoneyOccupation = FindViewById<ElementTextInputView>(Resource.Id.InputSinglePaymentDetailsMyMoneyOccupation);
            _labelSinglePaymentDetailsMyMoneyCurrentSalary = FindViewById<TextView>(Resource.Id.LabelSinglePaymentDetailsMyMoneyCurrentSalary);
            _inputSinglePaymentDetailsMyMoneyCurrentSalary = FindViewById<ElementTextInputView>(Resource.Id.InputSinglePaymentDetailsMyMoneyCurrentSalary);
            _buttonSinglePaymentDetailsMyMoneyNext = FindViewById<ElementActionView>(Resource.Id.ButtonSinglePaymentDetailsMyMoneyNext);
            _buttonSinglePaymentDetailsMyMoneyNeedHelp = FindViewById<ElementActionView>(Resource.Id.ButtonSinglePaymentDetailsMyMoneyNeedHelp);
            _groupNonUkRestrictedElements = FindViewById<Group>(Resource.Id.GroupNonUkRestrictedElements);
            _groupOtherFundSource = FindViewById<Group>(Resource.Id.GroupOtherFundSource);
            _groupBusinessAccountRestrictedElements = FindViewById<Group>(Resource.Id.GroupBusinessAccountRestrictedElements);
            _groupMoreAboutYou = FindViewById<Group>(Resource.Id.GroupMoreAboutYou);
        }

        /// <summary>
        /// This is the only place the view connects to its view model. The bindingBuilder handles
        /// element-to-sub-view-model and group-to-flag links, and the binder handles the single
        /// property that triggers a method.
        /// </summary>
        public void SetUp(ISinglePaymentDetailsMyMoneyChildViewModel viewModel, IBindingBuilder bindingBuilder, IBinder binder)
        {
            // These labels get fixed text from the strings class once. They are not bound, so they
            // will not change after SetUp even if the view model does.
            _labelSinglePaymentDetailsMyMoneyTitle.Text = SinglePaymentDetailsMyMoneyStrings.Title;
            _labelSinglePaymentDetailsMyMoneySectionOneTitle.Text = SinglePaymentDetailsMyMoneyStrings.AboutYouTitle;
            _labelSinglePaymentDetailsMyMoneySectionTwoTitle.Text = SinglePaymentDetailsMyMoneyStrings.AboutPaymentTitle;
            _labelSinglePaymentDetailsMyMoneyOtherFundSource.Text = SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundOtherDetailsTitle;
            _labelSinglePaymentDetailsMyMoneyPaymentAmount.Text = SinglePaymentDetailsMyMoneyStrings.QuestionHowMuchTitle;
            _labelSinglePaymentDetailsMyMoneySectionThreeTitle.Text = SinglePaymentDetailsMyMoneyStrings.HeaderBankTitle;
            _labelSinglePaymentDetailsMyMoneySectionThreeDescription.Text = SinglePaymentDetailsMyMoneyStrings.HeaderBankSubtitle;
            // The error element receives its view model directly through its own SetUp call and
            // not through the binding builder. Its visibility is still controlled separately, by
            // ShowBankValidationError.
            _errorSinglePaymentDetailsMyMoneyAccountDetails.SetUp(viewModel.BankAccountValidationErrorViewModel);
            _labelSinglePaymentDetailsMyMoneyAccountHolder.Text = SinglePaymentDetailsMyMoneyStrings.BankAccountHolderNameTitle;
            _labelSinglePaymentDetailsMyMoneyAccountNumber.Text = SinglePaymentDetailsMyMoneyStrings.BankAccountNumberTitle;
            _labelSinglePaymentDetailsMyMoneySortCode.Text = SinglePaymentDetailsMyMoneyStrings.BankSortCodeTitle;
            _labelSinglePaymentDetailsMyMoneyRollNumber.Text = SinglePaymentDetailsMyMoneyStrings.BankBuildingSocietyNumberTitle;
            _labelSinglePaymentDetailsMyMoneySectionFourTitle.Text = SinglePaymentDetailsMyMoneyStrings.MoreAboutYouTitle;
            // Unlike the labels around it, this description comes from the view model. It is read
            // once here and does not update if the property changes later.
            _labelSinglePaymentDetailsMyMoneySectionFourDescription.Text = viewModel.MoreAboutYouDescriptionLabel;
            _labelSinglePaymentDetailsMyMoneyOccupation.Text = SinglePaymentDetailsMyMoneyStrings.MoreAboutYouOccupationTitle;
            _labelSinglePaymentDetailsMyMoneyCurrentSalary.Text = SinglePaymentDetailsMyMoneyStrings.MoreAboutYouSalaryTitle;

            // Every binding below uses the same chain. Using picks the adapter for the view type
            // and view model type, Bind names the target view, To gives the source property as an
            // expression, and Apply makes the binding live. A binding has no effect until Apply is
            // called.
            bindingBuilder
                .Using<ElementStepCounterView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_progressIndicatorSinglePaymentDetailsMyMoney)
                .To(viewModel, x => x.ProgressIndicatorViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementLinksView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_linkSinglePaymentDetailsMyMoneySubtitle)
                .To(viewModel, x => x.SubtitleViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementPickerWithTextAndIconView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_pickerSinglePaymentDetailsMyMoneyResidentialStatus)
                .To(viewModel, x => x.ResidentialStatusElementPickerViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementPickerWithTextAndIconView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_pickerSinglePaymentDetailsMyMoneyEmploymentStatus)
                .To(viewModel, x => x.EmploymentStatusElementPickerViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementPickerWithTextAndIconView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_pickerSinglePaymentDetailsMyMoneyFundSource)
                .To(viewModel, x => x.SourceOfFundsStatusElementPickerViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementTextInputView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_inputSinglePaymentDetailsMyMoneyOtherFundSource)
                .To(viewModel, x => x.OtherSourceOfFundsInputViewModel)
                .Apply();
            // The payment amount link view is bound twice: here to the view model that gives its
            // content, and in the next binding to a boolean.
            bindingBuilder
                .Using<ElementLinksView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_linkSinglePaymentDetailsMyMoneyPaymentAmount)
                .To(viewModel, x => x.PaymentDescriptionViewModel)
                .Apply();
            // This second binding on the same links view uses the boolean ShowPaymentDescription,
            // so one view takes both its content and a flag from the view model.
            bindingBuilder
                .Using<ElementLinksView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_linkSinglePaymentDetailsMyMoneyPaymentAmount)
                .To(viewModel, x => x.ShowPaymentDescription)
                .Apply();
            // The payment amount input is bound separately from its label and link, so each of the
            // three can be changed without touching the others.
            bindingBuilder
                .Using<ElementTextInputView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_inputSinglePaymentDetailsMyMoneyPaymentAmount)
                .To(viewModel, x => x.PaymentInputViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementContextualNotificationView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_infoSinglePaymentDetailsMyMoneyTaxRelief)
                .To(viewModel, x => x.TaxReliefInfoViewModel)
                .Apply();
            // The account type picker sits among the bank fields. Its flag,
            // ShowAccountRestrictedElements, is bound further down to the business account group.
            bindingBuilder
                .Using<ElementPickerWithTextAndIconView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_pickerSinglePaymentDetailsMyMoneyAccountType)
                .To(viewModel, x => x.AccountTypeElementPickerViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementTextInputView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_inputSinglePaymentDetailsMyMoneyAccountHolder)
                .To(viewModel, x => x.AccountHolderNameInputViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementTextInputView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_inputSinglePaymentDetailsMyMoneyAccountNumber)
                .To(viewModel, x => x.AccountNumberInputViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementTextInputView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_inputSinglePaymentDetailsMyMoneySortCode)
                .To(viewModel, x => x.SortCodeInputViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementTextInputView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_inputSinglePaymentDetailsMyMoneyRollNumber)
                .To(viewModel, x => x.BuildingSocietyNumberInputViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementTextInputView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_inputSinglePaymentDetailsMyMoneyOccupation)
                .To(viewModel, x => x.OccupationInputViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementTextInputView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_inputSinglePaymentDetailsMyMoneyCurrentSalary)
                .To(viewModel, x => x.SalaryInputViewModel)
                .Apply();
            // The two action elements, continue and help, are bound the same way as the inputs, so
            // any press handling comes from their view models and not from this class.
            bindingBuilder
                .Using<ElementActionView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_buttonSinglePaymentDetailsMyMoneyNext)
                .To(viewModel, x => x.ContinueViewModel)
                .Apply();
            bindingBuilder
                .Using<ElementActionView, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_buttonSinglePaymentDetailsMyMoneyNeedHelp)
                .To(viewModel, x => x.NeedHelpViewModel)
                .Apply();


            // Each group is tied to one boolean flag. For example, when
            // ShowOtherSourceOfFundsInput is false, every view the layout places in the
            // other-fund-source group is hidden together, and setting it to true shows them again.
            bindingBuilder
                .Using<Group, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_groupNonUkRestrictedElements)
                .To(viewModel, x => x.ShowRestrictedResidentialElements)
                .Apply();
            bindingBuilder
               .Using<Group, ISinglePaymentDetailsMyMoneyChildViewModel>()
               .Bind(_groupOtherFundSource)
               .To(viewModel, x => x.ShowOtherSourceOfFundsInput)
               .Apply();
            bindingBuilder
                .Using<Group, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_groupBusinessAccountRestrictedElements)
                .To(viewModel, x => x.ShowAccountRestrictedElements)
                .Apply();
            bindingBuilder
                .Using<Group, ISinglePaymentDetailsMyMoneyChildViewModel>()
                .Bind(_groupMoreAboutYou)
                .To(viewModel, x => x.ShowMoreAboutYouSection)
                .Apply();


            // Every change of ShowBankAccountValidationError calls ShowBankValidationError with
            // the new value. A view binding is not used here because the response touches the
            // error element, the background, a margin and the scroll position.
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<ISinglePaymentDetailsMyMoneyChildViewModel, bool>
            {
                SourceObject = viewModel,
                SourcePropertyExpression = x => x.ShowBankAccountValidationError,
                Action = ShowBankValidationError
            });
        }

        /// <summary>
        /// Applies one state to all the views involved. True makes the error visible, gives the
        /// background the StatusErrorVariant colour, sets the roll number label's top margin to the
        /// wide margin and scrolls to the anchor. False hides the error, restores
        /// BackgroundStandard and the normal margin, and leaves the scroll position alone.
        /// </summary>
        void ShowBankValidationError(bool showError)
        {
            // Gone, rather than Invisible, takes the error out of the layout, so views constrained
            // to it close up the space it used.
            _errorSinglePaymentDetailsMyMoneyAccountDetails.Visibility = showError ? ViewStates.Visible : ViewStates.Gone;
            // Two colour resources are passed by id, so the view looks up the resource each time
            // and does not keep an earlier colour.
            _backgroundSinglePaymentDetailsMyMoneyAccountValidation.SetBackgroundResource(showError ? Resource.Color.StatusErrorVariant : Resource.Color.BackgroundStandard);
            // ElementMargin values are read through GetValue and passed on as the int margin that
            // SetTopMargin writes into the layout parameters.
            SetTopMargin(_labelSinglePaymentDetailsMyMoneyRollNumber, showError ? ElementMargin.WideMargin.GetValue() : ElementMargin.Margin.GetValue());

            // Only the showing case scrolls, so clearing the error never moves the screen away
            // from where the user is working.
            if (showError)
                _bankAccountErrorScrollPoint.ScrollIntoView();
        }

        /// <summary>
        /// Does nothing when the view's layout parameters are not ConstraintLayout.LayoutParams, so
        /// a view placed outside a ConstraintLayout keeps its margin with no error.
        /// </summary>
        void SetTopMargin(TextView view, int margin) {
            if (view.LayoutParameters is ConstraintLayout.LayoutParams layoutParams)
            {
                layoutParams.TopMargin = margin;
                // Assigning the parameters back, rather than only changing TopMargin on the
                // object, is what makes Android request a new layout pass so the new margin shows.
                view.LayoutParameters = layoutParams;
            }
        }
        
    }
}
