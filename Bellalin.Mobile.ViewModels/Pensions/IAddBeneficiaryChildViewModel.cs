/*
 * Contract for the add-beneficiary form. SetUp takes no arguments and prepares the form. User
 * actions are raised through UserEvent as AddBeneficiaryEventType values, and three commands cover
 * exit, address search and manual address entry. The form has pickers and inputs for title, names,
 * date of birth and relationship, then address elements governed by AddressVisibility. These are a
 * same-as-policyholder check box, a country picker, a postcode search with an address picker, and
 * manual address lines. CountyHeader, PostcodeHeader and IsUnitedKingdom supply labels and a flag
 * tied to the chosen country. A percentage input takes the beneficiary's share before the add
 * action.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface IAddBeneficiaryChildViewModel
    {
        event EventHandler<AddBeneficiaryEventType> UserEvent;

        IAsyncCommand ExitCommand { get; }

        IAsyncCommand SearchAddressCommand { get; }

        IAsyncCommand EnterAddressCommand { get; }

        ElementPickerViewModel TitlePickerViewModel { get; }

        ElementTextInputViewModel FirstNameInputViewModel { get; }

        ElementTextInputViewModel LastNameInputViewModel { get; }

        ElementDateInputViewModel DateOfBirthInputViewModel { get; }

        ElementPickerViewModel RelationshipPickerViewModel { get; }
        
        AddressVisibility AddressVisibility { get; }

        ElementCheckBoxViewModel SameAsPolicyHolderAddressViewModel { get; }

        ElementPickerViewModel CountryPickerViewModel { get; }

        ElementSearchInputViewModel PostcodeSearchInputViewModel { get; }

        ElementPickerViewModel AddressPickerViewModel { get; }

        ElementTextInputViewModel AddressLineOneInputViewModel { get; }

        ElementTextInputViewModel AddressLineTwoInputViewModel { get; }

        ElementTextInputViewModel AddressLineThreeInputViewModel { get; }

        ElementTextInputViewModel PostalTownCityInputViewModel { get; }

        ElementTextInputViewModel CountyInputViewModel { get; }

        ElementTextInputViewModel PostcodeInputViewModel { get; }

        ElementPercentageInputViewModel BeneficiaryShareInputViewModel { get; }

        ElementActionViewModel AddActionViewModel { get; }

        string CountyHeader { get; }

        string PostcodeHeader { get; }

        bool IsUnitedKingdom { get; }

        void SetUp();
    }

    /// <summary>
    /// Values raised through UserEvent: save, exit and its confirmation, tapping address lookup,
    /// and the buttons answering an address lookup that found nothing or failed.
    /// </summary>
    public enum AddBeneficiaryEventType
    {
        SaveTapped,
        ExitTapped,
        ExitConfirmed,
        AddressLookupTapped,
        NoAddressesFoundCallUsTapped,
        NoAddressesFoundOkTapped,
        AddressLookupFailedOkTapped
    }
}
