/*
 * Shows the current and new address side by side and sends the update when the user confirms.
 * SetUp turns both addresses into AddressOnly display strings, keeps the edit and update
 * callbacks, and builds the update button. Tapping the button copies the six address fields into a
 * ChangeAddress, shows progress, awaits UpdateAddressAsync, dismisses the popup, and then passes
 * the Result on to OnUpdateAddress. Success and failure are both left to that callback.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Customer;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Profile;
using System.Threading.Tasks;
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.ViewModels.Profile
{
    public class ConfirmAddressChildViewModel : BaseChildViewModel, IConfirmAddressChildViewModel
    {
        private readonly ISimplePopupPresenter _popupPresenter;
        private readonly IProfileChangeBehavior _profileChangeBehavior;

        public ConfirmAddressChildViewModel(ISimplePopupPresenter popupPresenter, IProfileChangeBehavior profileChangeBehavior)
        {
            _popupPresenter = popupPresenter;
            _profileChangeBehavior = profileChangeBehavior;
        }
        
        /// <summary>
        /// Display strings worked out once in SetUp; later changes to the Address objects are not
        /// reflected.
        /// </summary>
        public string OldAddress { get; private set; }
        public string NewAddress { get; private set; }
        /// <summary>
        /// Exposed for the view to call; nothing in this class invokes it.
        /// </summary>
        public Func<Task> OnEditAddress { get; private set; }
        public Func<Result, Task> OnUpdateAddress { get; private set; }
        public ElementActionViewModel UpdateAddressViewModel { get; private set; }

        public void SetUp(Address oldAddress, Address newAddress, Func<Task> onEditAddressAction, Func<Result, Task> onUpdateAddress)
        {
            OldAddress = oldAddress.ValueConverter(AddressDisplayType.AddressOnly);
            NewAddress = newAddress.ValueConverter(AddressDisplayType.AddressOnly);
            
            OnEditAddress = onEditAddressAction;
            OnUpdateAddress = onUpdateAddress;

            // The lambda captures the newAddress object itself, so the update sends its fields,
            // not the formatted NewAddress string.
            UpdateAddressViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(_ => OnUpdateAddressAction(newAddress)),
                CallToActionStyleType.Link,
                ConfirmAddressStrings.UpdateAddress,
                null,
                ElementTextStyle.Link);
        }

        /// <summary>
        /// AddressLine1 to AddressLine3, City, County and Postcode are passed in that order to the
        /// ChangeAddress constructor.
        /// </summary>
        private async Task OnUpdateAddressAction(Address address)
        {
            var changeAddress = new ChangeAddress(
                address.AddressLine1,
                address.AddressLine2,
                address.AddressLine3,
                address.City,
                address.County,
                address.Postcode);

            await _popupPresenter.ShowProgressAsync(CommonStrings.FirstLoadingMessage);
            var result = await _profileChangeBehavior.UpdateAddressAsync(changeAddress);
            await _popupPresenter.DismissProgressAsync();
            // Called with whatever Result came back, with no check here for success.
            await OnUpdateAddress.Invoke(result);
        }
    }
}
