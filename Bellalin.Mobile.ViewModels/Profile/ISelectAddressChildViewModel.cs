/*
 * Select address step: selectable address items, a can't-find action and a UserEvent. SetUp takes
 * the address list, an async callback for the chosen Address and a can't-find callback.
 */
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Presentation.Elements;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Profile
{
    public enum SelectAddressUserEventType
    {
        CantFindAddressTapped
    }

    public interface ISelectAddressChildViewModel
    {
        ElementActionViewModel CantFindAddressViewModel { get; }

        List<ElementSelectableListItemViewModel> AddressListItemViewModels { get; }

        event EventHandler<SelectAddressUserEventType> UserEvent;

        void SetUp(IList<Address> addresses, Func<Address, Task> onAddressSelected, Action onCantFindAddress);
    }
}
