/*
 * Presents a form for editing one beneficiary: title, names, date of birth, relationship, and a
 * home address that can be typed by hand or found by postcode lookup. The constructor inflates a
 * fixed layout and stores each child view once. SetUp, called afterwards, writes static header
 * text, sets up actions and clickable links, binds each input to its own child view model, and
 * registers two property-to-action bindings. Those two bindings drive the address area.
 * UpdateAddressPicker shows or hides the list of found addresses. UpdateAddressVisibility switches
 * between manual fields and postcode search, using UpdateAddressViewState to set the manual fields
 * as a group.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using static Bellalin.Mobile.ViewModels.Resources.Pension.PensionStrings;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    /// <summary>
    /// All view fields are readonly and assigned once in the constructor, so every later visibility
    /// change acts on the same view instances found after inflation.
    /// </summary>
    public class EditBeneficiaryChildView : FrameLayout
    {
        private readonly TextView _labelPickerTitleHeader;
        private readonly ElementPickerView _pickerTitle;
        private readonly TextView _labelTextInputFirstNameHeader;
        private readonly ElementTextInputView _inputFirstName;
        private readonly TextView _labelTextInputSecondNameHeader;
        private readonly ElementTextInputView _inputSecondName;
        private readonly TextView _labelDateInputDateOfBirthHeader;
        private readonly ElementDateInputView _dateInputDateOfBirth;
        private readonly TextView _labelPickerRelationshipHeader;
        private readonly ElementPickerView _pickerRelationship;
        private readonly TextView _labelHomeAddressHeader;
        private readonly TextView _labelPickerCountryHeader;
        private readonly ElementPickerView _pickerCountry;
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
        private readonly ElementActionView _saveAction;
        private readonly TextView _labelTextInputPostcodeLookupHeader;
        private readonly ConstraintLayout _containerPostcodeLookup;
        private readonly ConstraintLayout _containerManualAddress;
        /// <summary>
        /// The address list is not bound through the builder; UpdateAddressPicker sets it up
        /// whenever the view model's AddressPickerViewModel changes.
        /// </summary>
        private readonly ElementPickerView _pickerAddresses;
        private readonly TextView _labelEnterManualAddress;
        /// <summary>
        /// Postcode search input; its keyboard is hidden when a non-empty address list arrives.
        /// </summary>
        private readonly ElementSearchInputView _postcodeLookupAction;
        private readonly TextView _labelSearchAddress;
        private readonly ElementCheckBoxView _checkBoxSameAsPolicyHolder;

        /// <summary>
        /// With attrs defaulting to null and a zero style attribute, this forwards to the full
        /// constructor, the only place the layout is inflated.
        /// </summary>
        public EditBeneficiaryChildView(Context context, IAttributeSet attrs = null) :
            this(context, attrs, 0)
        {
        }

        /// <summary>
        /// defStyleRes defaults to 0, so callers can pass just the first three arguments.
        /// </summary>
        public EditBeneficiaryChildView(Context context, IAttributeSet attrs, int defStyleAttr,
            int defStyleRes = 0) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflate must run before the lookups, because the views are found among the children
            // it adds to this frame.
            Inflate(context, Resource.Layout.edit_beneficiary_child_view, this);

            _labelPickerTitleHeader = FindViewById<TextView>(Resource.Id.LabelPickerTitleHeader);
            _pickerTitle = FindViewById<ElementPickerView>(Resource.Id.PickerTitle);
            _labelTextInputFirstNameHeader = FindViewById<TextView>(Resource.Id.LabelTextInputFirstNameHeader);
            _inputFirstName = FindViewById<ElementTextInputView>(Resource.Id.TextInputFirstName);
            _labelTextInputSecondNameHeader = FindViewById<TextView>(Resource.Id.LabelTextInputSecondNameHeader);
            _inputSecondName = FindViewById<ElementTextInputView>(Resource.Id.TextInputSecondName);
            _labelDateInputDateOfBirthHeader = FindViewById<TextView>(Resource.Id.LabelDateInputDateOfBirthHeader);
            _dateInputDateOfBirth = FindViewById<ElementDateInputView>(Resource.Id.DateInputDateOfBirth);
            _labelPickerRelationshipHeader = FindViewById<TextView>(Resource.Id.LabelPickerRelationshipHeader);
            _pickerRelationship = FindViewById<ElementPickerView>(Resource.Id.PickerRelationship);
            _labelHomeAddressHeader = FindViewById<TextView>(Resource.Id.LabelHomeAddressHeader);
            _labelPickerCountryHeader = FindViewById<TextView>(Resource.Id.LabelPickerCountryHeader);
            _pickerCountry = FindViewById<ElementPickerView>(Resource.Id.PickerCountry);
            _labelTextInputAddressLineOneHeader =
                FindViewById<TextView>(Resource.Id.LabelTextInputAddressLineOneHeader);
            _inputAddressLineOne = FindViewById<ElementTextInputView>(Resource.Id.TextInputAddressLineOne);
            _labelTextInputAddressLineTwoHeader =
                FindViewById<TextView>(Resource.Id.LabelTextInputAddressLineTwoHeader);
            _inputAddressLineTwo = FindViewById<ElementTextInputView>(Resource.Id.TextInputAddressLineTwo);
            _labelTextInputAddressLineThreeHeader =
                FindViewById<TextView>(Resource.Id.LabelTextInputAddressLineThreeHeader);
            _inputAddressLineThree = FindViewById<ElementTextInputView>(Resource.Id.TextInputAddressLineThree);
            _labelTextInputTownCityHeader = FindViewById<TextView>(Resource.Id.LabelTextInputTownCityHeader);
            _inputTownCity = FindViewById<ElementTextInputView>(Resource.Id.TextInputTownCity);
            _labelTextInputCountyHeader = FindViewById<TextView>(Resource.Id.LabelTextInputCountyHeader);
            _inputCounty = FindViewById<ElementTextInputView>(Resource.Id.TextInputCounty);
            _labelTextInputPostcodeHeader = FindViewById<TextView>(Resource.Id.LabelTextInputPostcodeHeader);
            _inputPostcode = FindViewById<ElementTextInputView>(Resource.Id.TextInputPostcode);
            _saveAction = FindViewById<ElementActionView>(Resource.Id.SaveAction);
            _labelTextInputPostcodeLookupHeader =
                FindViewById<TextView>(Resource.Id.LabelTextInputPostcodeLookupHeader);
            _containerPostcodeLookup = FindViewById<ConstraintLayout>(Resource.Id.ContainerPostcodeLookup);
            _containerManualAddress = FindViewById<ConstraintLayout>(Resource.Id.ContainerManualAddress);
            _labelEnterManualAddress = FindViewById<TextView>(Resource.Id.LabelEnterManualAddress);
            _postcodeLookupAction = FindViewById<ElementSearchInputView>(Resource.Id.PostcodeLookupAction);
            _labelSearchAddress = FindViewById<TextView>(Resource.Id.LabelSearchAddress);
            _pickerAddresses = FindViewById<ElementPickerView>(Resource.Id.PickerAddresses);
            _checkBoxSameAsPolicyHolder = FindViewById<ElementCheckBoxView>(Resource.Id.CheckBoxSameAsPolicyHolder);
        }

        /// <summary>
        /// Static labels are written first, then actions and links are set up, then the bindings.
        /// The two property-to-action bindings at the end keep the address area in step with the
        /// view model from here on.
        /// </summary>
        public void SetUp(IEditBeneficiaryChildViewModel childViewModel, IBindingBuilder bindingBuilder, IBinder binder)
        {
            _labelPickerTitleHeader.Text = EditBeneficiaryTitleText;
            _labelTextInputFirstNameHeader.Text = EditBeneficiaryFirstNameText;
            _labelTextInputSecondNameHeader.Text = EditBeneficiaryLastNameText;
            _labelDateInputDateOfBirthHeader.Text = EditBeneficiaryDateOfBirthText;
            _labelPickerRelationshipHeader.Text = EditBeneficiaryRelationshipText;
            _labelHomeAddressHeader.Text = EditBeneficiaryHomeAddressText;
            _labelPickerCountryHeader.Text = EditBeneficiaryCountryText;
            _labelTextInputAddressLineOneHeader.Text = AddressLineOne;
            _labelTextInputAddressLineTwoHeader.Text = AddressLineTwo;
            _labelTextInputAddressLineThreeHeader.Text = AddressLineThree;
            _labelTextInputTownCityHeader.Text = TownCity;
            _labelTextInputCountyHeader.Text = County;
            _labelTextInputPostcodeHeader.Text = Postcode;

            _labelTextInputPostcodeLookupHeader.Text = PostcodeLookup;
            _labelSearchAddress.Text = SearchForAddress;
            // The save and postcode search views are set up directly from the child view models
            // present at this moment, not through the binding builder.
            _saveAction.SetUp(childViewModel.SaveActionViewModel);
            _postcodeLookupAction.SetUp(childViewModel.PostcodeSearchViewModel);

            // Each link label gets the same string for both text arguments and its own command
            // from the view model: SearchAddressCommand here, EnterAddressCommand below.
            _labelSearchAddress.SetUpClickableTextView(SearchForAddress, SearchForAddress,
                childViewModel.SearchAddressCommand, null, Alignment.Left, false);

            _labelEnterManualAddress.SetUpClickableTextView(EnterAddressManually, EnterAddressManually,
                childViewModel.EnterAddressCommand, null, Alignment.Left, false);

            // The Using type arguments name the view type and the source view model type of each
            // binding. Each chain ties one element view to its matching child view model and ends
            // in Apply.
            bindingBuilder.Using<ElementPickerView, IEditBeneficiaryChildViewModel>().Bind(_pickerTitle)
                .To(childViewModel, vm => vm.TitlePickerViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IEditBeneficiaryChildViewModel>().Bind(_inputFirstName)
                .To(childViewModel, vm => vm.FirstNameInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IEditBeneficiaryChildViewModel>().Bind(_inputSecondName)
                .To(childViewModel, vm => vm.LastNameInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementDateInputView, IEditBeneficiaryChildViewModel>().Bind(_dateInputDateOfBirth)
                .To(childViewModel, vm => vm.DateOfBirthInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementPickerView, IEditBeneficiaryChildViewModel>().Bind(_pickerRelationship)
                .To(childViewModel, vm => vm.RelationshipPickerViewModel)
                .Apply();

            bindingBuilder.Using<ElementPickerView, IEditBeneficiaryChildViewModel>().Bind(_pickerCountry)
                .To(childViewModel, vm => vm.CountryInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IEditBeneficiaryChildViewModel>().Bind(_inputAddressLineOne)
                .To(childViewModel, vm => vm.AddressLineOneInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IEditBeneficiaryChildViewModel>().Bind(_inputAddressLineTwo)
                .To(childViewModel, vm => vm.AddressLineTwoInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IEditBeneficiaryChildViewModel>().Bind(_inputAddressLineThree)
                .To(childViewModel, vm => vm.AddressLineThreeInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IEditBeneficiaryChildViewModel>().Bind(_inputTownCity)
                .To(childViewModel, vm => vm.PostalTownCityInputViewModel)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IEditBeneficiaryChildViewModel>().Bind(_inputCounty)
                .To(childViewModel, vm => vm.CountyInputViewModel)
                .Apply();

            // The county header already received static text above. Binding it to CountyHeader as
            // well lets its content follow the view model after SetUp.
            bindingBuilder.Using<TextView, IEditBeneficiaryChildViewModel>().Bind(_labelTextInputCountyHeader)
                .To(childViewModel, vm => vm.CountyHeader)
                .Apply();

            bindingBuilder.Using<ElementTextInputView, IEditBeneficiaryChildViewModel>().Bind(_inputPostcode)
                .To(childViewModel, vm => vm.PostcodeInputViewModel)
                .Apply();

            // The postcode header gets the same treatment, bound to PostcodeHeader on top of its
            // static text.
            bindingBuilder.Using<TextView, IEditBeneficiaryChildViewModel>().Bind(_labelTextInputPostcodeHeader)
                .To(childViewModel, vm => vm.PostcodeHeader)
                .Apply();

            bindingBuilder.Using<ElementCheckBoxView, IEditBeneficiaryChildViewModel>().Bind(_checkBoxSameAsPolicyHolder)
                .To(childViewModel, vm => vm.SameAsPolicyHolderAddressViewModel)
                .Apply();

            // When AddressPickerViewModel changes, UpdateAddressPicker receives the new value.
            // That value may be null, which the method handles by hiding the list.
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<IEditBeneficiaryChildViewModel,
                ElementPickerViewModel>
            {
                Action = UpdateAddressPicker,
                SourceObject = childViewModel,
                SourcePropertyExpression = vm => vm.AddressPickerViewModel
            });

            // Changes to AddressVisibility go to UpdateAddressVisibility, which chooses among the
            // four address layouts.
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<IEditBeneficiaryChildViewModel,
                Models.Pension.AddressVisibility>
            {
                Action = UpdateAddressVisibility,
                SourceObject = childViewModel,
                SourcePropertyExpression = vm => vm.AddressVisibility
            });
        }

        /// <summary>
        /// Shows the address list only when a picker view model exists and has at least one option;
        /// a null model or empty Options hides it. For example, a lookup yielding three addresses
        /// sets up the picker with those three, shows it, and hides the postcode search field's
        /// keyboard.
        /// </summary>
        private void UpdateAddressPicker(ElementPickerViewModel viewModel)
        {
            if (viewModel is not null && viewModel.Options.IsNotNullOrEmpty())
            {
                // Setup happens before the picker is made visible, so it appears already filled.
                _pickerAddresses.SetUp(viewModel);
                _pickerAddresses.Visibility = ViewStates.Visible;
                _postcodeLookupAction.HideKeyboard();
            }
            else
            {
                // When hidden, the picker keeps whatever setup it last had; only its visibility
                // changes.
                _pickerAddresses.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Each case first sets the manual fields as a group through UpdateAddressViewState, then
        /// adjusts the list, country, search and link views. The group call has to stay first, or
        /// it would override per-view settings made after it. The country picker ends up visible in
        /// all four cases. A value outside the four cases leaves every view as it was, since there
        /// is no default branch.
        /// </summary>
        private void UpdateAddressVisibility(Models.Pension.AddressVisibility addressVisibility)
        {
            switch (addressVisibility)
            {
                // Manual fields are hidden; the postcode search and the manual-entry link are
                // shown; the search link is hidden. The postcode input and its header are set Gone
                // again here, although the group call has already hidden them.
                case Models.Pension.AddressVisibility.ManualAndSearchVisible:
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

                case Models.Pension.AddressVisibility.SearchVisible:
                    // The manual fields are hidden. The postcode search field and the manual link
                    // are shown.
                    UpdateAddressViewState(ViewStates.Gone);
                    // Unlike ManualAndSearchVisible, this case leaves the postcode input and its
                    // header as the group call set them, Gone.
                    _pickerAddresses.Visibility = ViewStates.Gone;
                    _pickerCountry.Visibility = ViewStates.Visible;
                    _postcodeLookupAction.Visibility = ViewStates.Visible;
                    _labelSearchAddress.Visibility = ViewStates.Gone;
                    _labelEnterManualAddress.Visibility = ViewStates.Visible;
                    _labelPickerCountryHeader.Visibility = ViewStates.Visible;
                    _labelTextInputPostcodeLookupHeader.Visibility = ViewStates.Visible;
                    break;

                // Manual fields are shown, and the search input and manual-entry link are hidden;
                // the search-address link is the only link left visible. The country picker stays
                // visible, but its header is hidden in this case only.
                case Models.Pension.AddressVisibility.ManualVisible:
                    UpdateAddressViewState(ViewStates.Visible);
                    _pickerAddresses.Visibility = ViewStates.Gone;
                    _pickerCountry.Visibility = ViewStates.Visible;
                    _labelPickerCountryHeader.Visibility = ViewStates.Gone;
                    _labelEnterManualAddress.Visibility = ViewStates.Gone;
                    _postcodeLookupAction.Visibility = ViewStates.Gone;
                    _labelSearchAddress.Visibility = ViewStates.Visible;
                    _labelTextInputPostcodeLookupHeader.Visibility = ViewStates.Gone;
                    break;

                // The manual fields and the address list are shown together, with no search input
                // and neither link. This case sets the list visible directly, whatever
                // UpdateAddressPicker last set.
                case Models.Pension.AddressVisibility.BothVisible:
                    UpdateAddressViewState(ViewStates.Visible);
                    _pickerAddresses.Visibility = ViewStates.Visible;
                    _pickerCountry.Visibility = ViewStates.Visible;
                    _labelPickerCountryHeader.Visibility = ViewStates.Visible;
                    _labelEnterManualAddress.Visibility = ViewStates.Gone;
                    _postcodeLookupAction.Visibility = ViewStates.Gone;
                    _labelTextInputPostcodeLookupHeader.Visibility = ViewStates.Gone;
                    _labelSearchAddress.Visibility = ViewStates.Gone;
                    break;
            }
        }

        /// <summary>
        /// Applies one visibility value to the six manual inputs and their six headers, including
        /// the bound county and postcode headers. It leaves the country picker, address list,
        /// search input and links for each case to set itself.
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
