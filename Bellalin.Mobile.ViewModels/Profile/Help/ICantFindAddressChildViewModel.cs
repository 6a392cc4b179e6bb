/*
 * Child view model for the help screen shown when an address can't be found. It has header text
 * and two support locations, primary and secondary, each with location text, a details action and
 * opening hours. A UserEvent carries a CantFindAddressUserEventType.
 */
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using System;

namespace Bellalin.Mobile.ViewModels.Profile.Help
{
    public enum CantFindAddressUserEventType
    {
        PrimaryPhoneDiallerTapped,
        SecondaryPhoneDiallerTapped,
        CallUsTappedTag
    }

    public interface ICantFindAddressChildViewModel
    {
        string HeaderText { get; }
        string PrimarySupportLocationText { get; }
        string SecondarySupportLocationText { get; }

        ElementDetailsActionViewModel PrimaryElementDetailsActionViewModel { get; }
        ElementDetailsActionViewModel SecondaryElementDetailsActionViewModel { get; }

        ElementOpenHoursViewModel PrimaryOpenDatesAndTimesViewModel { get; }
        ElementOpenHoursViewModel SecondaryOpenDatesAndTimesViewModel { get; }

        void SetUp();

        event EventHandler<CantFindAddressUserEventType> UserEvent;
    }
}
