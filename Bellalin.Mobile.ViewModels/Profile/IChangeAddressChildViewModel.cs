/*
 * Change address step: a postcode search input, a need-help action and a UserEvent. SetUp takes a
 * callback for a retrieved address list and one for when the address can't be found.
 */
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Presentation.Elements;
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.Profile
{
    public enum ChangeAddressUserEventType
    {
        CantFindYourAddressTapped,
        FindAddressTapped
    }

    public interface IChangeAddressChildViewModel
    {
        ElementSearchInputViewModel PostcodeSearchInputViewModel { get; set; }
        ElementActionViewModel NeedHelpViewModel { get; set; }

        event EventHandler<ChangeAddressUserEventType> UserEvent;

        void SetUp(Action<IList<Address>> onAddressesRetrieved, Action onCantFindAddress);
    }
}
