/*
 * Builds the card for a Norravo group product, taking its content from a display state given by
 * INorravoDisplayStateCalculator instead of a data validator. GetDisplayData checks and casts the
 * product to GroupProduct and starts a card keyed by the secure policy number. Both valuation
 * states go to AddSufficientDataElements; every other state goes to AddErrorStateElements, which
 * appends GetGenericFailureElements after a title and policy number. Every button comes from the
 * one injected Norravo command creator. The card is never marked as loading and gets no tap
 * command.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Investment
{
    public class NorravoGroupProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        private readonly INorravoGroupProductDisplayDataCommandCreator _norravoGroupProductDisplayDataCommandCreator;
        private readonly INorravoDisplayStateCalculator _norravoDisplayStateCalculator;


        public NorravoGroupProductDisplayDataMapper(
            ITitleImageElementMapper titleImageElementMapper, 
            INorravoDisplayStateCalculator norravoDisplayStateCalculator, 
            INorravoGroupProductDisplayDataCommandCreator norravoGroupProductDisplayDataCommandCreator)
        {
            _titleImageElementMapper = titleImageElementMapper;
            _norravoDisplayStateCalculator = norravoDisplayStateCalculator;
            _norravoGroupProductDisplayDataCommandCreator = norravoGroupProductDisplayDataCommandCreator;
        }

        public CardDisplayData GetDisplayData(Product norravoProduct)
        {
            Throw.IfNull(norravoProduct, "norravoProduct");

            Throw.IfNotExpectedClassType(norravoProduct, "norravoProduct", typeof(GroupProduct), out GroupProduct groupProduct);

            var result = new CardDisplayData
            {
                Tag = groupProduct.SecurePolicyNumber,
                Elements = new List<ElementViewModel>(),
                ContentDescription = $"DisplayData {groupProduct.SecurePolicyNumber}"
            };
            
            var productDisplayState = _norravoDisplayStateCalculator.GetProductDisplayState(groupProduct);

            // Only these two states produce a value line; any other value of the enum gets the
            // error layout.
            if (productDisplayState == NorravoProductDisplayState.ValuationPresent ||
                productDisplayState == NorravoProductDisplayState.ValuationPending)
            {
                AddSufficientDataElements(groupProduct, result.Elements, productDisplayState);
            }
            else
            {
                AddErrorStateElements(result, groupProduct, _norravoGroupProductDisplayDataCommandCreator);
            }

            return result;
        }

        private void AddSufficientDataElements(GroupProduct product, IList<ElementViewModel> elements, NorravoProductDisplayState displayState)
        {
            // Both commands are created when the card is built, before any tap, and paired with
            // their button labels. IAsyncCommand is written fully qualified because this file has
            // no using for its namespace.
            var dashboardTuple = new Tuple<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>(ProductDisplayDataStrings.NorravoDashboard, _norravoGroupProductDisplayDataCommandCreator.CreateDashboardCommand(product));
            var messagesTuple = new Tuple<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>(ProductDisplayDataStrings.NorravoMessages, _norravoGroupProductDisplayDataCommandCreator.CreateMessagesCommand(product));

            // Pending shows the currency string for 0.0, then " - ", then the PendingDeposit text.
            // ValuationPresent shows the valuation with a trailing asterisk, as the plain group
            // card does. Valuation is only read on the present branch.
            var valueText = displayState == NorravoProductDisplayState.ValuationPending ? $"{0.0M.ToCurrencyString()} - {ProductDisplayDataStrings.PendingDeposit}" : $"{product.Valuation.Value.ToCurrencyString()}*";

            // Layout is title, a policy number and plan value group, a divider and a two-button
            // bar for dashboard and messages.
            elements.TryAddRange(new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(product),
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                    new ElementCardFinancialTitleValueViewModel(ProductDisplayDataStrings.TitlePlanValue, valueText, string.Empty)
                }),
                new ElementDividerViewModel(),
                new ElementCardButtonBarViewModel(dashboardTuple, messagesTuple){ IsCallToActionDeviceControlled = true}
            });
        }

        private void AddErrorStateElements(CardDisplayData displayData, GroupProduct groupProduct, INorravoGroupProductDisplayDataCommandCreator commandCreator)
        {
            // The error card still shows which policy failed: its title and policy number come
            // before the generic failure elements.
            var elements = new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(groupProduct),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, groupProduct.PolicyNumber)
            };

            elements.AddRange(GetGenericFailureElements(groupProduct, commandCreator));
            displayData.Elements.TryAddRange(elements);
        }

        private IList<ElementViewModel> GetGenericFailureElements(GroupProduct product, INorravoGroupProductDisplayDataCommandCreator commandCreator)
        {
            // Go online opens web management for the policy number. Call uses the ManagePolicy
            // phone number with the policy number passed along.
            var goOnlineTuple = new Tuple<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>(ProductDisplayDataStrings.ButtonGoOnline, commandCreator.CreateWebManagementCommand(product.PolicyNumber));
            var callTuple = new Tuple<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>(ProductDisplayDataStrings.ButtonCall, commandCreator.CreateCallCommand(PhoneNumber.ManagePolicy, product.PolicyNumber));

            return new List<ElementViewModel>
            {
                new ElementTextViewModel(ProductDisplayDataStrings.MessageApiError),
                new ElementDividerViewModel(),
                new ElementCardButtonBarViewModel(goOnlineTuple, callTuple){ IsCallToActionDeviceControlled = true}

            };
        }
    }
}
