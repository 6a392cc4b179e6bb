using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// Contract for the edit-beneficiary form, shaped like the add form. SetUp takes the index of
    /// the beneficiary to edit, and UserEvent raises EditBeneficiaryEventType values. It has the
    /// same commands for exit, address search and manual entry, and the same pickers and inputs for
    /// title, names, date of birth, relationship and address lines. Here the country element is
    /// named CountryInputViewModel, and the form ends with a save action rather than a share input
    /// and an add action. AddressVisibility, CountyHeader, PostcodeHeader and IsUnitedKingdom play
    /// the same roles as in the add form.
    /// </summary>
    public interface IEditBeneficiaryChildViewModel
    {
        event EventHandler<EditBeneficiaryEventType> UserEvent;

        IAsyncCommand EnterAddressCommand { get; }

        IAsyncCommand ExitCommand { get; }

        IAsyncCommand SearchAddressCommand { get; }

        ElementPickerViewModel TitlePickerViewModel { get; }

        ElementTextInputViewModel FirstNameInputViewModel { get; }

        ElementTextInputViewModel LastNameInputViewModel { get; }

        ElementDateInputViewModel DateOfBirthInputViewModel { get; }

        ElementPickerViewModel RelationshipPickerViewModel { get; }

        ElementTextInputViewModel AddressLineOneInputViewModel { get; }

        ElementTextInputViewModel AddressLineTwoInputViewModel { get; }

        ElementTextInputViewModel AddressLineThreeInputViewModel { get; }

        ElementTextInputViewModel PostalTownCityInputViewModel { get; }

        ElementTextInputViewModel CountyInputViewModel { get; }

        ElementTextInputViewModel PostcodeInputViewModel { get; }

        ElementPickerViewModel CountryInputViewModel { get; }

        ElementActionViewModel SaveActionViewModel { get; }

        ElementSearchInputViewModel PostcodeSearchViewModel { get; }

        ElementPickerViewModel AddressPickerViewModel { get; }

        ElementCheckBoxViewModel SameAsPolicyHolderAddressViewModel { get; }

        AddressVisibility AddressVisibility { get; }

        string CountyHeader { get; }

        string PostcodeHeader { get; }

        bool IsUnitedKingdom { get; }

        /// <summary>
        /// Unlike the add form's parameterless SetUp, this one takes the beneficiary index.
        /// </summary>
        void SetUp(int beneficiaryIndex);
    }

    /// <summary>
    /// Compared with the add form's events, this set adds SameAsPolicyHolderTapped and names the
    /// call and exit-confirm buttons NoAddressesFoundCallTapped and ExitConfirmedTapped.
    /// </summary>
    public enum EditBeneficiaryEventType
    {
        SaveTapped,
        ExitTapped,
        ExitConfirmedTapped,
        AddressLookupTapped,
        NoAddressesFoundCallTapped,
        NoAddressesFoundOkTapped,
        AddressLookupFailedOkTapped,
        SameAsPolicyHolderTapped
    }
}
