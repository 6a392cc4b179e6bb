/*
 * Android form view for adding a beneficiary: personal details, a home address entered by postcode
 * lookup or by hand, and a percentage share. The constructor inflates the layout and caches every
 * child view. SetUp must run afterwards: it writes the static captions, hands sub-view-models to
 * the element views, binds inputs through the binding builder, and subscribes two private handlers
 * to view-model properties. After that, the view model drives the address area through those
 * handlers. UpdateAddressPicker shows or hides the found-address picker. UpdateAddressVisibility
 * switches between lookup, manual-entry and found-address layouts, with UpdateAddressViewState
 * toggling the manual address fields as one group.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class AddBeneficiaryChildView : FrameLayout
    {
        /// <summary>
        /// Every field is filled once by the constructor from the inflated layout, so later methods
        /// can use these references without looking views up again.
        /// </summary>
        private readonly TextView _labelDetailsHeader;
        private readonly TextView _labelPickerTitleHeader;
        private readonly ElementPickerView _pickerTitle;
        private readonly TextView _labelTextInputFirstNameHeader;
        private readonly ElementTextInputView _inputFirstName;
        private readonly TextView _labelTextInputLastNameHeader;
        private readonly ElementTextInputView _inputLastName;
        private readonly TextView _labelDateInputDateOfBirthHeader;
        private readonly ElementDateInputView _dateInputDateOfBirth;
        private readonly TextView _labelPickerRelationshipHeader;
        private readonly ElementPickerView _pickerRelationship;
        private readonly TextView _labelHomeAddress;
        private readonly TextView _labelPickerCountryHeader;
        private readonly ElementPickerView _pickerCountry;
        private readonly TextView _labelEnterManualAddress;
        private readonly TextView _labelBeneficiaryShare;
        private readonly TextView _labelPercentageShareHeader;
        private readonly ElementPercentageInputView _percentageInputShare;
        private readonly ElementActionView _actionAdd;
        private readonly ElementCheckBoxView _checkBoxSameAsPolicyHolder;
        private readonly TextView _labelTextInputAddressLineOneHeader;
        private readonly ElementTextInputView _inputAddressLineOne;
        private readonly TextView _labelTextInputAddressLineTwoHeader;
        private readonly ElementTextInputView _inputAddressLineTwo;
        private readonly TextView _labelTextInputAddressLineThreeHeader;
        private readonly ElementTextInputView _inputAddressLineThree;
        private readonly TextView _labelTextInputTownCityHeader;
        private readonly ElementTextInputView _inputTownCity;
        private readonly TextView _labelTextInputCountyHeader;
        private readonly ElementTextInputView _inputCounty;
        private readonly TextView _labelTextInputPostcodeHeader;
        private readonly ElementTextInputView _inputPostcode;
        private readonly TextView _labelTextInputPostcodeLookupHeader;
        private readonly AndroidX.ConstraintLayout.Widget.ConstraintLayout _containerPostcodeLookup;
        private readonly AndroidX.ConstraintLayout.Widget.ConstraintLayout _containerManualAddress;
        private readonly ElementPickerView _pickerAddresses;
        private readonly ElementSearchInputView _postcodeLookupAction;
        private readonly TextView _labelSearchAddress;

        /// <summary>
        /// Passes a zero default style attribute to the full constructor, so inflation and view
        /// lookup happen in only one place whichever constructor Android picks.
        /// </summary>
        public AddBeneficiaryChildView(Context context, IAttributeSet? attrs = null)
            : this(context, attrs, 0)
        {
        }

        /// <summary>
        /// The field assignments below depend on the layout's ids and view types matching these
        /// lookups; a mismatch would leave a field unusable when SetUp or the visibility handlers
        /// touch it.
        /// </summary>
        public AddBeneficiaryChildView(Context context, IAttributeSet? attrs, int defStyleAttr, int defStyleRes = 0)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflation must come first, because the child views only exist under this frame after
            // the layout is attached to it.
            Inflate(context, Resource.Layout.add_beneficiary_child_view, this);
            _labelDetailsHeader = FindViewById<TextView>(Resource.Id.LabelDetailsHeader);
            _labelPickerTitleHeader = FindViewById<TextView>(Resource.Id.LabelPickerTitleHeader);
            _pickerTitle = FindViewById<ElementPickerView>(Resource.Id.PickerTitle);
            _labelTextInputFirstNameHeader = FindViewById<TextView>(Resource.Id.LabelTextInputFirstNameHeader);
            _inputFirstName = FindViewById<ElementTextInputView>(Resource.Id.TextInputFirstName);
            _labelTextInputLastNameHeader = FindViewById<TextView>(Resource.Id.LabelTextInputLastNameHeader);
            _inputLastName = FindViewById<ElementTextInputView>(Resource.Id.TextInputLastName);
            _labelDateInputDateOfBirthHeader = FindViewById<TextView>(Resource.Id.LabelDateInputDateOfBirthHeader);
            _dateInputDateOfBirth = FindViewById<ElementDateInputView>(Resource.Id.DateInputDateOfBirth);
            _labelPickerRelationshipHeader = FindViewById<TextView>(Resource.Id.LabelPickerRelationshipHeader);
            _pickerRelationship = FindViewById<ElementPickerView>(Resource.Id.PickerRelationship);
            _labelHomeAddress = FindViewById<TextView>(Resource.Id.LabelHomeAddress);
            _labelPickerCountryHeader = FindViewById<TextView>(Resource.Id.LabelPickerCountryHeader);
            _pickerCountry = FindViewById<ElementPickerView>(Resource.Id.PickerCountry);
            _labelEnterManualAddress = FindViewById<TextView>(Resource.Id.LabelEnterManualAddress);
            _labelBeneficiaryShare = FindViewById<TextView>(Resource.Id.LabelBeneficiaryShare);
            _labelPercentageShareHeader = FindViewById<TextView>(Resource.Id.LabelPercentageShareHeader);
            _percentageInputShare = FindViewById<ElementPercentageInputView>(Resource.Id.PercentageInputShare);
            _actionAdd = FindViewById<ElementActionView>(Resource.Id.ActionAdd);
            _checkBoxSameAsPolicyHolder = FindViewById<ElementCheckBoxView>(Resource.Id.CheckBoxSameAsPolicyHolder);
            _labelTextInputAddressLineOneHeader = FindViewById<TextView>(Resource.Id.LabelTextInputAddressLineOneHeader);
            _inputAddressLineOne = FindViewById<ElementTextInputView>(Resource.Id.TextInputAddressLineOne);
            _labelTextInputAddressLineTwoHeader = FindViewById<TextView>(Resource.Id.LabelTextInputAddressLineTwoHeader);
            _inputAddressLineTwo = FindViewById<ElementTextInputView>(Resource.Id.TextInputAddressLineTwo);
            _labelTextInputAddressLineThreeHeader = FindViewById<TextView>(Resource.Id.LabelTextInputAddressLineThreeHeader);
            _inputAddressLineThree = FindViewById<ElementTextInputView>(Resource.Id.TextInputAddressLineThree);
            _labelTextInputTownCityHeader = FindViewById<TextView>(Resource.Id.LabelTextInputTownCityHeader);
            _inputTownCity = FindViewById<ElementTextInputView>(Resource.Id.TextInputTownCity);
            _labelTextInputCountyHeader = FindViewById<TextView>(Resource.Id.LabelTextInputCountyHeader);
            _inputCounty = FindViewById<ElementTextInputView>(Resource.Id.TextInputCounty);
            _labelTextInputPostcodeHeader = FindViewById<TextView>(Resource.Id.LabelTextInputPostcodeHeader);
            _inputPostcode = FindViewById<ElementTextInputView>(Resource.Id.TextInputPostcode);
            _labelTextInputPostcodeLookupHeader = FindViewById<TextView>(Resource.Id.LabelTextInputPostcodeLookupHeader);
            _containerPostcodeLookup = FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.ContainerPostcodeLookup);
            _containerManualAddress = FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.ContainerManualAddress);
            _labelEnterManualAddress = FindViewById<TextView>(Resource.Id.LabelEnterManualAddress);
            _postcodeLookupAction = FindViewById<ElementSearchInputView>(Resource.Id.PostcodeLookupAction);
            _labelSearchAddress = FindViewById<TextView>(Resource.Id.LabelSearchAddress);
            _pickerAddresses = FindViewById<ElementPickerView>(Resource.Id.PickerAddresses);
        }

        /// <summary>
        /// SetUp dereferences childViewModel, bindingBuilder and binder without checks, so it
        /// expects all three to be non-null. Call it once after construction, before the address
        /// area is expected to react to the view model.
        /// </summary>
        public void SetUp(IAddBeneficiaryChildViewModel? childViewModel, IBindingBuilder? bindingBuilder, IBinder? binder)
        {
            // These captions are fixed resource strings; the county and postcode headers are set
            // here too but are also bound to view-model properties further down.
            _labelDetailsHeader.Text = PensionStrings.AddBeneficiaryDetailsTitle;
            _labelPickerTitleHeader.Text = PensionStrings.EditBeneficiaryTitleText;
            _labelTextInputFirstNameHeader.Text = PensionStrings.EditBeneficiaryFirstNameText;
            _labelTextInputLastNameHeader.Text = PensionStrings.EditBeneficiaryLastNameText;
            _labelDateInputDateOfBirthHeader.Text = PensionStrings.EditBeneficiaryDateOfBirthText;
            _labelPickerRelationshipHeader.Text = PensionStrings.EditBeneficiaryRelationshipText;
            _labelHomeAddress.Text = PensionStrings.AddBeneficiaryHomeAddressTitle;
            _labelPickerCountryHeader.Text = PensionStrings.EditBeneficiaryCountryText;
            _labelBeneficiaryShare.Text = PensionStrings.AddBeneficiaryShareTitle;
            _labelPercentageShareHeader.Text = PensionStrings.AddBeneficiaryShareTitle;
            _labelTextInputAddressLineOneHeader.Text = PensionStrings.AddressLineOne;
            _labelTextInputAddressLineTwoHeader.Text = PensionStrings.AddressLineTwo;
            _labelTextInputAddressLineThreeHeader.Text = PensionStrings.AddressLineThree;
            _labelTextInputTownCityHeader.Text = PensionStrings.TownCity;
            _labelTextInputCountyHeader.Text = PensionStrings.County;
            _labelTextInputPostcodeHeader.Text = PensionStrings.Postcode;
            _labelTextInputPostcodeLookupHeader.Text = PensionStrings.PostcodeLookup;
            _labelSearchAddress.Text = PensionStrings.SearchForAddress;
            // The label gets its text and the view model's search command, so tapping it can
            // switch back to address search; the line above already set the same text.
            _labelSearchAddress.SetUpClickableTextView(PensionStrings.SearchForAddress, PensionStrings.SearchForAddress, childViewModel.SearchAddressCommand);
            // Same clickable-text setup for the manual entry link, wired to the command that
            // switches the form to typed address fields.
            _labelEnterManualAddress.SetUpClickableTextView(PensionStrings.EnterAddressManually, PensionStrings.EnterAddressManually, childViewModel.EnterAddressCommand);
            // These element views are configured by direct SetUp calls with their sub-view-models
            // rather than through the binding builder used below.
            _postcodeLookupAction.SetUp(childViewModel.PostcodeSearchInputViewModel);
            _actionAdd.SetUp(childViewModel.AddActionViewModel);

            _percentageInputShare.SetUp(childViewModel.BeneficiaryShareInputViewModel);

            // Each block ties one element view to the view-model property named in the lambda;
            // Apply completes the binding, and without it the control stays unconnected.
            bindingBuilder.Using<ElementPickerView, IAddBeneficiaryChildViewModel>()
                .Bind(_pickerTitle)
                .To(childViewModel, vm => vm.TitlePickerViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IAddBeneficiaryChildViewModel>()
                .Bind(_inputFirstName)
                .To(childViewModel, vm => vm.FirstNameInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IAddBeneficiaryChildViewModel>()
                .Bind(_inputLastName)
                .To(childViewModel, vm => vm.LastNameInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementDateInputView, IAddBeneficiaryChildViewModel>()
               .Bind(_dateInputDateOfBirth)
               .To(childViewModel, vm => vm.DateOfBirthInputViewModel)
               .Apply();

            bindingBuilder.Using<ElementPickerView, IAddBeneficiaryChildViewModel>()
                .Bind(_pickerRelationship)
                .To(childViewModel, vm => vm.RelationshipPickerViewModel)
                .Apply();

            bindingBuilder.Using<ElementPickerView, IAddBeneficiaryChildViewModel>()
                .Bind(_pickerCountry)
                .To(childViewModel, vm => vm.CountryPickerViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IAddBeneficiaryChildViewModel>()
                .Bind(_inputAddressLineOne)
                .To(childViewModel, vm => vm.AddressLineOneInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IAddBeneficiaryChildViewModel>()
                .Bind(_inputAddressLineTwo)
                .To(childViewModel, vm => vm.AddressLineTwoInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IAddBeneficiaryChildViewModel>()
                .Bind(_inputAddressLineThree)
                .To(childViewModel, vm => vm.AddressLineThreeInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IAddBeneficiaryChildViewModel>()
                .Bind(_inputTownCity)
                .To(childViewModel, vm => vm.PostalTownCityInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IAddBeneficiaryChildViewModel>()
                .Bind(_inputCounty)
                .To(childViewModel, vm => vm.CountyInputViewModel)
                .Apply();

            // Binding the county header to CountyHeader lets the view model supply this caption at
            // runtime, unlike the fixed captions set at the top of SetUp.
            bindingBuilder.Using<TextView, IAddBeneficiaryChildViewModel>()
                          .Bind(_labelTextInputCountyHeader)
                          .To(childViewModel, vm => vm.CountyHeader)
                          .Apply();

            bindingBuilder.Using<ElementTextInputView, IAddBeneficiaryChildViewModel>()
                .Bind(_inputPostcode)
                .To(childViewModel, vm => vm.PostcodeInputViewModel)
                .Apply();

            // The postcode header is likewise bound to PostcodeHeader, overriding the static
            // Postcode caption assigned earlier whenever the binding delivers a value.
            bindingBuilder.Using<TextView, IAddBeneficiaryChildViewModel>()
                            .Bind(_labelTextInputPostcodeHeader)
                            .To(childViewModel, vm => vm.PostcodeHeader)
                            .Apply();

            // Connects the checkbox to the view model that tracks whether the beneficiary shares
            // the policy holder's address.
            bindingBuilder.Using<ElementCheckBoxView, IAddBeneficiaryChildViewModel>()
                .Bind(_checkBoxSameAsPolicyHolder)
                .To(childViewModel, vm => vm.SameAsPolicyHolderAddressViewModel)
                .Apply();

            // Whenever AddressPickerViewModel changes, the binder calls UpdateAddressPicker with
            // the new value, which may be null.
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<IAddBeneficiaryChildViewModel, ElementPickerViewModel>
            {
                Action = UpdateAddressPicker,
                SourceObject = childViewModel,
                SourcePropertyExpression = vm => vm.AddressPickerViewModel
            });
            // Whenever AddressVisibility changes, the binder calls UpdateAddressVisibility, which
            // rearranges the whole address section. Both handlers set the address picker's
            // visibility, so when both fire, the one that runs later decides whether the picker
            // shows.
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<IAddBeneficiaryChildViewModel, AddressVisibility>
            {
                Action = UpdateAddressVisibility,
                SourceObject = childViewModel,
                SourcePropertyExpression = vm => vm.AddressVisibility
            });
        }


        /// <summary>
        /// Shows the found-address picker only when there is something to choose. For example, a
        /// picker view model with three options is set up and shown; a null one, or one whose
        /// Options is null or empty, hides the picker and leaves it as it was last set up.
        /// </summary>
        private void UpdateAddressPicker(ElementPickerViewModel? viewModel)
        {
            if (viewModel != null && viewModel.Options.IsNotNullOrEmpty())
            {
                _pickerAddresses.SetUp(viewModel);
                _pickerAddresses.Visibility = ViewStates.Visible;
                // Hiding the postcode search field's keyboard once results arrive keeps the newly
                // shown picker from being covered by the keyboard.
                _postcodeLookupAction.HideKeyboard();
            }
            else
            {
                // Gone rather than Invisible, so the picker takes no space and the layout closes
                // up beneath the lookup controls.
                _pickerAddresses.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Maps the view model's address mode to the visibility of every address control. The
        /// manual fields always move together through UpdateAddressViewState, and each case then
        /// sets the lookup controls, links and country picker individually.
        /// </summary>
        private void UpdateAddressVisibility(AddressVisibility addressVisibility)
        {
            switch (addressVisibility)
            {
                // Lookup mode: manual fields hidden, country picker, postcode search and its
                // header shown, plus the manual-entry link. The postcode input and header are
                // forced Gone again after the group call.
                case AddressVisibility.Hidden:
                    UpdateAddressViewState(ViewStates.Gone);
                    _pickerAddresses.Visibility = ViewStates.Gone;
                    _pickerCountry.Visibility = ViewStates.Visible;
                    _labelPickerCountryHeader.Visibility = ViewStates.Visible;
                    _postcodeLookupAction.Visibility = ViewStates.Visible;
                    _labelEnterManualAddress.Visibility = ViewStates.Visible;
                    _labelSearchAddress.Visibility = ViewStates.Gone;
                    _inputPostcode.Visibility = ViewStates.Gone;
                    _labelTextInputPostcodeHeader.Visibility = ViewStates.Gone;
                    _labelTextInputPostcodeLookupHeader.Visibility = ViewStates.Visible;

                    break;
                // Everything address-related is hidden, including the country picker, search field
                // and both links; only controls outside the address section, such as the share
                // input and add action, remain as they were.
                case AddressVisibility.HiddenAndButtonsVisible:
                    UpdateAddressViewState(ViewStates.Gone);

                    _pickerAddresses.Visibility = ViewStates.Gone;
                    _pickerCountry.Visibility = ViewStates.Gone;
                    _postcodeLookupAction.Visibility = ViewStates.Gone;
                    _labelSearchAddress.Visibility = ViewStates.Gone;
                    _labelEnterManualAddress.Visibility = ViewStates.Gone;
                    _labelPickerCountryHeader.Visibility = ViewStates.Gone;
                    _labelTextInputPostcodeLookupHeader.Visibility = ViewStates.Gone;
                    break;
                // Manual entry mode: typed address fields shown with the country picker but
                // without its header. The search link replaces the manual-entry link so the user
                // can return to lookup.
                case AddressVisibility.VisibleAndButtonsHidden:
                    UpdateAddressViewState(ViewStates.Visible);
                    _pickerAddresses.Visibility = ViewStates.Gone;
                    _pickerCountry.Visibility = ViewStates.Visible;
                    _labelPickerCountryHeader.Visibility = ViewStates.Gone;
                    _labelEnterManualAddress.Visibility = ViewStates.Gone;
                    _postcodeLookupAction.Visibility = ViewStates.Gone;
                    _labelSearchAddress.Visibility = ViewStates.Visible;
                    _labelTextInputPostcodeLookupHeader.Visibility = ViewStates.Gone;
                    break;
                // Results mode: typed fields, address picker, country picker and its header all
                // shown, with the search link available. The lookup field is hidden, so a new
                // search first goes through the search link.
                case AddressVisibility.VisibleAndAddressFound:
                    UpdateAddressViewState(ViewStates.Visible);
                    _pickerAddresses.Visibility = ViewStates.Visible;
                    _pickerCountry.Visibility = ViewStates.Visible;
                    _labelPickerCountryHeader.Visibility = ViewStates.Visible;
                    _labelEnterManualAddress.Visibility = ViewStates.Gone;
                    _postcodeLookupAction.Visibility = ViewStates.Gone;
                    _labelTextInputPostcodeLookupHeader.Visibility = ViewStates.Gone;
                    _labelSearchAddress.Visibility = ViewStates.Visible;
                    break;
                // Any other value returns without touching visibility, leaving the section exactly
                // as the previous mode left it.
                default:
                    return;
            }
        }

        /// <summary>
        /// Applies one visibility state to the six manual address inputs and their six headers
        /// together, so a field and its caption never end up in different states.
        /// </summary>
        private void UpdateAddressViewState(ViewStates addressVisibility)
        {
            _inputAddressLineOne.Visibility = addressVisibility;
            _inputAddressLineTwo.Visibility = addressVisibility;
            _inputAddressLineThree.Visibility = addressVisibility;
            _inputCounty.Visibility = addressVisibility;
            _inputTownCity.Visibility = addressVisibility;
            _inputPostcode.Visibility = addressVisibility;

            _labelTextInputAddressLineOneHeader.Visibility = addressVisibility;
            _labelTextInputAddressLineTwoHeader.Visibility = addressVisibility;
            _labelTextInputAddressLineThreeHeader.Visibility = addressVisibility;
            _labelTextInputCountyHeader.Visibility = addressVisibility;
            _labelTextInputTownCityHeader.Visibility = addressVisibility;
            _labelTextInputPostcodeHeader.Visibility = addressVisibility;
        }
    }
}
