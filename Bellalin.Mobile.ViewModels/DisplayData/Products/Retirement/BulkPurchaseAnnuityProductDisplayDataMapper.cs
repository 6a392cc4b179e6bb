/*
 * Maps a BulkPurchaseAnnuityProduct to a card whose contents follow the data state reported by the
 * injected validator, using the command creator for the BpAnnuity display type. In the Loading
 * state the card is flagged and left empty. In the Insufficient state it is filled with the
 * error-state mapper's elements, which receive the same command creator. In the Sufficient state
 * it gets the title, a vertical group of policy number, scheme name and an optional last payment,
 * then a divider and a View details button.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement
{
    public class BulkPurchaseAnnuityProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly IProductDataValidator<BulkPurchaseAnnuityProduct> _productDataValidator;
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        public BulkPurchaseAnnuityProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<BulkPurchaseAnnuityProduct> productDataValidator,
            IErrorStateElementsMapper errorStateElementsMapper,
            ITitleImageElementMapper titleImageElementMapper)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _titleImageElementMapper = titleImageElementMapper;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));
            // Rejects any other product class and yields the typed product used below.
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(BulkPurchaseAnnuityProduct), out BulkPurchaseAnnuityProduct annuityProduct);

            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.BpAnnuity);

            // Elements starts as an empty list that each branch appends to. The Loading state, and
            // any state no case handles, leave it empty.
            var cardDisplayData = new CardDisplayData
            {
                Tag = annuityProduct.SecurePolicyNumber,
                Tier = new DisplayDataPriority { Tier = 500 },
                Elements = new List<ElementViewModel>(),
                ContentDescription = $"DisplayData {annuityProduct.SecurePolicyNumber}"
            };

            var productState = _productDataValidator.GetDataState(annuityProduct);

            switch (productState)
            {
                case ProductDataState.Loading:

                    cardDisplayData.IsLoading = true;
                    break;

                case ProductDataState.Sufficient:

                    cardDisplayData.Elements.TryAddRange(GetSufficientDataElements(annuityProduct, commandCreator));
                    break;

                case ProductDataState.Insufficient:

                    cardDisplayData.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(annuityProduct, commandCreator));
                    break;
            }

            return cardDisplayData;
        }

        /// <summary>
        /// Scheme and LastPayment are read without checks, so both must be non-null whenever the
        /// validator reports Sufficient.
        /// </summary>
        private IList<ElementViewModel> GetSufficientDataElements(BulkPurchaseAnnuityProduct product,
            IDisplayDataCommandCreator commandCreator)
        {
            var productNameValues = new List<ElementViewModel>
            {
                new ElementCardTitleValueViewModel(
                    ProductDisplayDataStrings.TitlePolicyNumber,
                    product.PolicyNumber),
                new ElementCardTitleValueViewModel(
                    ProductDisplayDataStrings.SchemeTitle,
                    product.Scheme.SchemeName)
            };

            // The last payment row appears only when ShowPayment is true. In that case a Value of
            // 120.5 is shown as a currency amount, while a null Value shows the unavailable text
            // instead. When ShowPayment is false the group holds just the policy number and scheme
            // name.
            if (product.LastPayment.ShowPayment)
            {
                var titleValue = new ElementCardTitleValueViewModel(
                    ProductDisplayDataStrings.TitleLastPayment,
                    product.LastPayment.Value.HasValue
                        ? product.LastPayment.Value.GetValueOrDefault().ToCurrencyString()
                        : ProductDisplayDataStrings.ValueUnavailable);

                productNameValues.Add(titleValue);
            }

            // The View details command is built from RoutingPolicyIdentifier, not PolicyNumber,
            // even though the policy number is what the card displays.
            return new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(product),
                new ElementCardGroupViewModel(productNameValues,
                    GroupLayoutDirection.Vertical),
                new ElementDividerViewModel(),
                new ElementCardCallToActionViewModel(
                    new Tuple<string, IAsyncCommand>(
                        ProductDisplayDataStrings.ButtonViewDetails,
                        commandCreator.CreateWebManagementCommand(product.RoutingPolicyIdentifier)), true)
            };
        }
    }
}
