/*
 * Drives the postcode step of the address change flow. SetUp must run first: it stores the
 * caller's two callbacks and builds the postcode search input and the "can't find" link that the
 * view binds to. A search with non-blank text raises FindAddressTapped, shows a progress popup,
 * awaits the address lookup and dismisses the popup. An error then becomes an alert; an empty
 * result becomes error text on the search input; otherwise the address list goes to the caller's
 * callback.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.AddressLookup;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Profile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.ViewModels.Profile
{
    public class ChangeAddressChildViewModel : BaseChildViewModel, IChangeAddressChildViewModel
    {
        /// <summary>
        /// Assigned as the search input's DataContext; PostcodeSearchAction is given a context
        /// argument but does not read it.
        /// </summary>
        private const string ContextPostcodeSearchInput = "SearchInputPostcode";

        private readonly IAddressLookupBehavior _addressLookupBehavior;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        /// <summary>
        /// Starts as a no-op so the field holds a delegate before SetUp swaps in the caller's
        /// callback.
        /// </summary>
        private Action<IList<Bellalin.Mobile.Models.Address>> _onAddressesRetrieved = (_) => { };
        /// <summary>
        /// Unlike the address callback this starts null, so it is only ever invoked through a
        /// null-conditional call.
        /// </summary>
        private Action _onCantFindAddress;

        public ChangeAddressChildViewModel(ISimplePopupPresenter simplePopupPresenter,
            IAddressLookupBehavior addressLookupBehavior)
        {
            _simplePopupPresenter = simplePopupPresenter;
            _addressLookupBehavior = addressLookupBehavior;
        }

        /// <summary>
        /// Raised for both taps before the matching callback runs, so listeners see the tap even
        /// when no callback was supplied.
        /// </summary>
        public event EventHandler<ChangeAddressUserEventType> UserEvent;

        public ElementSearchInputViewModel PostcodeSearchInputViewModel { get; set; }

        public ElementActionViewModel NeedHelpViewModel { get; set; }

        /// <summary>
        /// Each call replaces both callbacks and builds new element view models, so bindings to the
        /// earlier instances stop reaching this class.
        /// </summary>
        public void SetUp(Action<IList<Bellalin.Mobile.Models.Address>> onAddressesRetrieved, Action onCantFindAddress)
        {
            _onAddressesRetrieved = onAddressesRetrieved;
            _onCantFindAddress = onCantFindAddress;
            // Starts with empty text, uses the postcode input mask, and calls PostcodeSearchAction
            // when the user searches.
            PostcodeSearchInputViewModel = new ElementSearchInputViewModel(
                PostcodeSearchAction,
                ChangeAddressStrings.FindAddress,
                string.Empty,
                InputMaskType.PostCode)
            {
                DataContext = ContextPostcodeSearchInput
            };

            // The command's string argument is ignored by OnNeedHelpCommand.
            NeedHelpViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(OnNeedHelpCommand),
                CallToActionStyleType.Link,
                ChangeAddressStrings.CantFindYourAddress,
                null,
                ElementTextStyle.Link);
        }

        private Task OnNeedHelpCommand(string a)
        {
            UserEvent?.Invoke(this, ChangeAddressUserEventType.CantFindYourAddressTapped);
            _onCantFindAddress?.Invoke();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Whitespace-only or null input returns before any event, popup or lookup. The popup is
        /// dismissed before branching, so an alert or error text only appears once the progress
        /// indicator has gone.
        /// </summary>
        private async void PostcodeSearchAction(string dataContext, string text)
        {
            if (text.IsNullOrWhitespace()) return;

            UserEvent?.Invoke(this, ChangeAddressUserEventType.FindAddressTapped);

            await _simplePopupPresenter.ShowProgressAsync(CommonStrings.FirstLoadingMessage);
            var addressResult = await _addressLookupBehavior.GetAddresses(text);
            await _simplePopupPresenter.DismissProgressAsync();

            // Error wins: ResultData is only read when Error is null.
            if (addressResult.Error != null)
            {
                HandlePostcodeSearchError(addressResult.Error);
            }
            else
            {
                HandlePostcodeSearchResult(addressResult.ResultData);
            }
        }

        private void HandlePostcodeSearchResult(IList<Bellalin.Mobile.Models.Address> addressResult)
        {
            // Null and empty lists are handled alike: the search input shows an error and the
            // callback is not called.
            if (addressResult == null || !addressResult.Any())
            {
                PostcodeSearchInputViewModel.ErrorText = ChangeAddressStrings.AddressNotFoundError;
            }
            else
            {
                _onAddressesRetrieved.Invoke(addressResult);
            }
        }

        private void HandlePostcodeSearchError(Bellalin.Mobile.Models.Results.Error error)
        {
            // The "is" check also matches types derived from ConnectionError; every other error
            // gets the titled alert.
            if (error is ConnectionError)
            {
                // No title here, just the connectivity message with an Ok button that has no
                // command attached.
                _simplePopupPresenter.ShowAlert(new AlertViewModel
                {
                    Message = CommonStrings.NeedInternetConnectivityMessage,
                    NeutralAction = new Tuple<string,IAsyncCommand>(CommonStrings.Ok, null)
                });
            }
            else
            {
                _simplePopupPresenter.ShowAlert(new AlertViewModel
                {
                    Title = ChangeAddressStrings.TechnicalIssueTitle,
                    Message = ChangeAddressStrings.PleaseTryAgain,
                    NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null)
                });
            }
        }
    }
}
