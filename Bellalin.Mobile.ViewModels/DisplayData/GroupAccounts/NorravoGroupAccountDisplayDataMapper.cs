/*
 * Builds the card shown for a Norravo group account. The validator's data state picks one of three
 * paths. Uninitialized cards show only the title and account number. Insufficient ones show an
 * unavailable plan reference, an error message and buttons to go online or call. Every other state
 * defers to a display state calculator that also uses the products. The card gets a tap command
 * only in the valuation display states; the other sufficient states offer dashboard and messages
 * buttons instead. Every card gets tier 500 and the account number as its tag.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts
{
    public class NorravoGroupAccountDisplayDataMapper : IGroupAccountDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IGroupAccountDataValidator<NorravoGroupAccount> _dataValidator;
        /// <summary>
        /// Given the account and its products in the sufficient path, it chooses which body the
        /// card shows.
        /// </summary>
        private readonly INorravoDisplayStateCalculator _displayStateConverter;
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        /// <summary>
        /// Supplies the dashboard and messages commands, which take no account data, unlike the
        /// per-type creator obtained from the factory.
        /// </summary>
        private readonly INorravoDisplayDataCommandCreator _norravoDisplayDataCommandCreator;

        public NorravoGroupAccountDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IGroupAccountDataValidator<NorravoGroupAccount> dataValidator,
            INorravoDisplayStateCalculator displayStateCalculator,
            ITitleImageElementMapper titleImageElementMapper,
            INorravoDisplayDataCommandCreator norravoDisplayDataCommandCreator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _dataValidator = dataValidator;
            _displayStateConverter = displayStateCalculator;
            _titleImageElementMapper = titleImageElementMapper;
            _norravoDisplayDataCommandCreator = norravoDisplayDataCommandCreator;
        }

        /// <summary>
        /// products is read only in the default path, where it goes to the display state calculator
        /// and is counted; the other paths ignore it.
        /// </summary>
        public CardDisplayData GetDisplayData(GroupAccount groupAccount, IList<GroupProduct> products)
        {
            Throw.IfNull(groupAccount, nameof(groupAccount));

            // The mapper only accepts the Norravo account type, so any other GroupAccount
            // subtype is rejected here rather than mapped.
            Throw.IfNotExpectedClassType(groupAccount, nameof(groupAccount), typeof(NorravoGroupAccount), out NorravoGroupAccount norravoGroupAccount);

            // The card is created before its elements so that the sufficient path can set its tap
            // command. Elements starts empty and is replaced at the end.
            var result = new CardDisplayData
            {
                Tag = norravoGroupAccount.AccountNumber,
                Tier = new DisplayDataPriority { Tier = 500 },
                Elements = new List<ElementViewModel>()
            };

            var elements = new List<ElementViewModel>();

            // The web, call and view-details commands all come from the creator registered for the
            // Norravo portfolio type.
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.NorravoPortfolio);

            // The data state is checked first, so uninitialized and insufficient accounts never
            // reach the display state calculator.
            GroupAccountDataState dataState = _dataValidator.GetDataState(norravoGroupAccount);
            switch (dataState)
            {
                case GroupAccountDataState.Uninitialized:
                    elements.AddRange(GetUnitializedElements(norravoGroupAccount));
                    break;
                case GroupAccountDataState.Insufficient:
                    elements.AddRange(GetInsufficientElements(norravoGroupAccount, commandCreator));
                    break;
                // Any data state other than Uninitialized and Insufficient falls through to full
                // display-state handling.
                default:
                    elements.AddRange(GetSufficientElements(result, norravoGroupAccount, products, commandCreator));
                    break;
            }

            // The list built by the chosen path replaces the empty placeholder list set at
            // creation.
            result.Elements = elements;

            return result;
        }

        /// <summary>
        /// Builds a minimal card: the title, and the raw account number under the account number
        /// label, with no commands.
        /// </summary>
        private IList<ElementViewModel> GetUnitializedElements(NorravoGroupAccount norravoGroupAccount)
        {
            return new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(norravoGroupAccount),
                new ElementCardTitleValueViewModel(
                    ProductDisplayDataStrings.TitleAccountNumber,
                    norravoGroupAccount.AccountNumber)
            };
        }

        /// <summary>
        /// Both buttons use the account number: one opens web management for it, and the other
        /// calls the manage-policy number with it. The plan reference shows the unavailable text
        /// rather than the account number.
        /// </summary>
        private IList<ElementViewModel> GetInsufficientElements(NorravoGroupAccount norravoGroupAccount, IDisplayDataCommandCreator commandCreator)
        {
            Tuple<string, IAsyncCommand> viewOnlineCommandData = new Tuple<string, IAsyncCommand>(
                ProductDisplayDataStrings.ButtonGoOnline,
                commandCreator.CreateWebManagementCommand(norravoGroupAccount.AccountNumber));

            Tuple<string, IAsyncCommand> callCommandData = new Tuple<string, IAsyncCommand>(
                ProductDisplayDataStrings.ButtonCall,
                commandCreator.CreateCallCommand(PhoneNumber.ManagePolicy, norravoGroupAccount.AccountNumber));

            return new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(norravoGroupAccount),
                new ElementCardTitleValueViewModel(
                    ProductDisplayDataStrings.TitlePlanReference,
                    ProductDisplayDataStrings.ValueUnavailable),
                new ElementTextViewModel(ProductDisplayDataStrings.MessageApiError),
                new ElementDividerViewModel(),
                new ElementCardButtonBarViewModel(viewOnlineCommandData, callCommandData)
            };
        }

        private IList<ElementViewModel> GetSufficientElements(
            CardDisplayData displayData,
            NorravoGroupAccount norravoGroupAccount,
            IList<GroupProduct> products,
            IDisplayDataCommandCreator commandCreator)
        {
            // States that match no case below leave the card with only its title element and no
            // tap command.
            NorravoAccountDisplayState displayState = _displayStateConverter.GetAccountDisplayState(norravoGroupAccount, products);

            var result = new List<ElementViewModel>();

            // Appends to result in place; the returned list is not needed here.
            AddTitleImageElement(result, norravoGroupAccount, displayState);

            switch (displayState)
            {
                case NorravoAccountDisplayState.ValuationUnavailable:
                case NorravoAccountDisplayState.ValuationPresent:
                    // Both valuation states share one layout. The flag only switches the fund
                    // value between a currency string and the unavailable text.
                    result.AddRange(GetValuationElements(norravoGroupAccount, products, displayState == NorravoAccountDisplayState.ValuationPresent));
                    // The card becomes tappable only here, by setting the command on the card
                    // object passed in from GetDisplayData.
                    displayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(norravoGroupAccount);
                    break;

                // The three non-valuation states differ only in their message string. Each shows
                // the account number as the plan reference, then the message, a divider and the
                // dashboard and messages buttons.
                case NorravoAccountDisplayState.NoActivePlans:
                    result.Add(new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePlanReference, norravoGroupAccount.AccountNumber));
                    result.Add(new ElementTextViewModel(ProductDisplayDataStrings.MessageNoActivePlans));
                    result.Add(new ElementDividerViewModel());
                    result.Add(GetNorravoMessageCardData());
                    break;

                case NorravoAccountDisplayState.Prospect:
                    result.Add(new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePlanReference, norravoGroupAccount.AccountNumber));
                    result.Add(new ElementTextViewModel(ProductDisplayDataStrings.MessageProspect));
                    result.Add(new ElementDividerViewModel());
                    result.Add(GetNorravoMessageCardData());
                    break;

                case NorravoAccountDisplayState.PendingCompliance:
                    result.Add(new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePlanReference, norravoGroupAccount.AccountNumber));
                    result.Add(new ElementTextViewModel(ProductDisplayDataStrings.MessagePendingCompliance));
                    result.Add(new ElementDividerViewModel());
                    result.Add(GetNorravoMessageCardData());
                    break;
            }

            return result;
        }

        /// <summary>
        /// In the valuation states, the title sits side by side with a default status indicator in
        /// a horizontal group; other states add the plain title. The method appends to the given
        /// list and returns that same list.
        /// </summary>
        private IList<ElementViewModel> AddTitleImageElement(IList<ElementViewModel> elements, NorravoGroupAccount norravoGroupAccount, NorravoAccountDisplayState displayState)
        {
            ElementCardTitleSubTitleImageViewModel cardTitle = _titleImageElementMapper.GetTitleElement(norravoGroupAccount);

            if (displayState == NorravoAccountDisplayState.ValuationPresent
                || displayState == NorravoAccountDisplayState.ValuationUnavailable)
            {
                elements.Add(
                    new ElementCardGroupViewModel(
                        new List<ElementViewModel>
                        {
                            cardTitle,
                            new ElementCardStatusIndicatorViewModel(CardStatus.StatusDefault)
                        },
                        GroupLayoutDirection.Horizontal));
            }
            else
            {
                elements.Add(cardTitle);
            }

            return elements;
        }

        /// <summary>
        /// Builds the button pair shared by the no-plans, prospect and pending-compliance states;
        /// neither button depends on the account.
        /// </summary>
        private ElementCardButtonBarViewModel GetNorravoMessageCardData()
        {
            Tuple<string, IAsyncCommand> dashboardCommandData = new Tuple<string, IAsyncCommand>(
                ProductDisplayDataStrings.NorravoDashboard,
                _norravoDisplayDataCommandCreator.CreateDashboardCommand());

            Tuple<string, IAsyncCommand> messagesCommandData = new Tuple<string, IAsyncCommand>(
                ProductDisplayDataStrings.NorravoMessages,
                _norravoDisplayDataCommandCreator.CreateMessagesCommand());

            return new ElementCardButtonBarViewModel(dashboardCommandData, messagesCommandData);
        }

        /// <summary>
        /// Returns a single vertical group holding the plan reference, product count and fund
        /// value, so the three stack as one element.
        /// </summary>
        private IList<ElementViewModel> GetValuationElements(
            NorravoGroupAccount norravoGroupAccount,
            IList<GroupProduct> products,
            bool isValuationAvailable)
        {
            return new List<ElementViewModel>
            {
                new ElementCardGroupViewModel(
                    new List<ElementViewModel>
                    {
                        new ElementCardTitleValueViewModel(
                            ProductDisplayDataStrings.TitlePlanReference,
                            norravoGroupAccount.AccountNumber),
                        new ElementCardTitleValueViewModel(
                            ProductDisplayDataStrings.TitleProducts,
                            GetValidNorravoProductsCount(products)),
                        GetFundValueElement(norravoGroupAccount, isValuationAvailable)
                    },
                    GroupLayoutDirection.Vertical)
            };
        }

        /// <summary>
        /// Counts only products whose status is Pending or Renewal. For example, products with the
        /// statuses Pending, Renewal and any other value give "2".
        /// </summary>
        private string GetValidNorravoProductsCount(IList<GroupProduct> products)
        {
            return products.Count(w =>
                    w.Status == GroupStatus.Pending
                    || w.Status == GroupStatus.Renewal)
                .ToString();
        }

        private ElementCardFinancialTitleValueViewModel GetFundValueElement(NorravoGroupAccount norravoGroupAccount, bool isValuationAvailable)
        {
            // If the valuation state is present but Valuation is null, GetValueOrDefault yields
            // zero, and zero is formatted as the currency string.
            string valuationString = isValuationAvailable
                ? norravoGroupAccount.Valuation.GetValueOrDefault().ToCurrencyString()
                : ProductDisplayDataStrings.ValueUnavailable;

            return new ElementCardFinancialTitleValueViewModel(
                ProductDisplayDataStrings.TitleFundValue,
                valuationString);
        }
    }
}
