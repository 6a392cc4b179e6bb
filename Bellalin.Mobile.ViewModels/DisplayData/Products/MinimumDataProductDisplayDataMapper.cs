/*
 * Builds a minimal product card: the title, the policy number, a divider and a call-to-action,
 * with commands from the creator the factory returns for the MinimumData display type. Two choices
 * shape the call-to-action. Whether a View details command exists decides between a single Call
 * button and a two-button bar. Whether the product type is in the bespoke set decides whether the
 * Call button runs a contact-us command or a phone call to the manage-policy number.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products
{
    public class MinimumDataProductDisplayDataMapper : IProductDisplayDataMapper
    {
        /// <summary>
        /// Contains needs an exact match on the product type. For these types the Call button opens
        /// contact-us instead of dialing. For example, a ProductType of FLAnnuity gets the
        /// contact-us command, while any type not listed gets CreateCallCommand with the
        /// manage-policy number.
        /// </summary>
        private static readonly SortedSet<string> BespokeContactProductTypes = new SortedSet<string>
        {
            "Breakdown",
            "FLInvestmentBond",
            "FLSavingsWholeOfLife",
            "FLEndowment",
            "FLAnnuity",
            "FLPureProtection",
            "FLProtection",
            "FLWholeOfLife"
        };

        private readonly IDisplayDataCommandCreatorFactory _displayDataCommandCreatorFactory;
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        public MinimumDataProductDisplayDataMapper(IDisplayDataCommandCreatorFactory displayDataCommandCreatorFactory,
            ITitleImageElementMapper titleImageElementMapper)
        {
            _displayDataCommandCreatorFactory = displayDataCommandCreatorFactory;
            _titleImageElementMapper = titleImageElementMapper;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));

            var commandCreator =
                _displayDataCommandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.MinimumData);

            var cardDisplayData = new CardDisplayData
            {
                Tag = product.SecurePolicyNumber,
                ContentDescription = $"DisplayData {product.SecurePolicyNumber}",
                Tier = new DisplayDataPriority { Tier = 450 }
            };

            var viewDetailsCommand = GetCallToActionOne(commandCreator, product);

            IAsyncCommand callCommand = IsBespokeContactType(product.ProductType)
                ? commandCreator.CreateContactUsCommand(product.PolicyNumber)
                : commandCreator.CreateCallCommand(PhoneNumber.ManagePolicy, product.PolicyNumber);

            ElementViewModel callToActionElement;

            // A null View details command leaves only the Call button, shown enabled. Otherwise
            // View details and Call share a button bar, still labelled Call even when the command
            // is contact-us.
            if (viewDetailsCommand == null)
                callToActionElement = new ElementCardCallToActionViewModel(
                    new System.Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonCall, callCommand), true);
            else
                callToActionElement = new ElementCardButtonBarViewModel(
                    new System.Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonViewDetails,
                        viewDetailsCommand),
                    new System.Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonCall, callCommand));

            cardDisplayData.Elements = new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(product),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber,
                    product.PolicyNumber),
                new ElementDividerViewModel(),
                callToActionElement
            };

            return cardDisplayData;
        }

        private bool IsBespokeContactType(string productType) => BespokeContactProductTypes.Contains(productType);

        /// <summary>
        /// Returns null for a PensionProduct whose AdditionalInformationAvailability is set and has
        /// DisplayMinimumData true, so that pension shows only the Call button. Every other product
        /// gets the web management command built from its policy number, including a pension with
        /// no availability data.
        /// </summary>
        private IAsyncCommand GetCallToActionOne(
            IDisplayDataCommandCreator commandCreator, Product product)
        {
            var pensionProduct = product as PensionProduct;
            if (pensionProduct?.AdditionalInformationAvailability != null &&
                pensionProduct.AdditionalInformationAvailability.DisplayMinimumData)
                return null;
            return commandCreator.CreateWebManagementCommand(product.PolicyNumber);
        }
    }
}
