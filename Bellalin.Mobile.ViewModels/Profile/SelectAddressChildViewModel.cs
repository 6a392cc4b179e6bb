/*
 * Lists the addresses found for a postcode as selectable items and offers a "can't find" link.
 * SetUp builds one item per address with a one-line summary and a command that hands that Address
 * to the caller's async selection callback. The link raises CantFindAddressTapped and then calls
 * the stored callback.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Profile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.ViewModels.Profile
{
    public class SelectAddressChildViewModel : BaseChildViewModel, ISelectAddressChildViewModel
    {
        private Action _onCantFindAddress;

        public event EventHandler<SelectAddressUserEventType> UserEvent;

        public ElementActionViewModel CantFindAddressViewModel { get; private set; }

        public List<ElementSelectableListItemViewModel> AddressListItemViewModels { get; private set; }

        /// <summary>
        /// Each call rebuilds the item list and replaces the callback, so the view should rebind
        /// after a repeat call.
        /// </summary>
        public void SetUp(IList<Bellalin.Mobile.Models.Address> addresses, Func<Bellalin.Mobile.Models.Address, Task> onAddressSelected, Action onCantFindAddress)
        {
            _onCantFindAddress = onCantFindAddress;

            CantFindAddressViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(OnCantFindAddressCommand),
                CallToActionStyleType.Link,
                ChangeAddressStrings.CantFindYourAddress,
                null,
                ElementTextStyle.Link);

            AddressListItemViewModels = new List<ElementSelectableListItemViewModel>();
            foreach (var address in addresses)
            {
                // Only AddressLine1, AddressLine2, City and Postcode are used, and blank parts are
                // dropped before joining. For example, "L1", "", "C", "P" gives "L1, C, P".
                string addressLine = string.Join(", ", 
                    new List<string>{address.AddressLine1, address.AddressLine2, address.City, address.Postcode}.Where(
                    line=> line.IsNotNullOrWhitespace()));
                
                AddressListItemViewModels.Add(
                    new ElementSelectableListItemViewModel(
                        addressLine,
                        null,
                        new NonMvvmCrossAsyncCommand<string>(context => onAddressSelected.Invoke(address)),
                    SelectableListItemStyle.Minimal, ElementMargins.None()));
            }
        }

        /// <summary>
        /// The event fires before the callback, and a null callback is skipped.
        /// </summary>
        private Task OnCantFindAddressCommand(string args)
        {
            UserEvent?.Invoke(this, SelectAddressUserEventType.CantFindAddressTapped);
            _onCantFindAddress?.Invoke();
            return Task.CompletedTask;
        }
    }
}
