/*
 * Turns a group product into its card, with the content chosen by the data state the injected
 * validator reports. GetDisplayData checks and casts its input, then starts a card keyed by the
 * secure policy number with an empty element list. It then either only flags the card as loading
 * or fills it, with GetSufficientDataElements for full data or the shared error mapper for
 * insufficient data.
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

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Investment
{
    public class GroupProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<GroupProduct> _productDataValidator;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        public GroupProductDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<GroupProduct> productDataValidator,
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
            // Both checks run before any card is built, so a null or non-GroupProduct input throws
            // instead of producing a card; only the cast value is used after this.
            Throw.IfNull(product, "product");

            Throw.IfNotExpectedClassType(product, "product", typeof(GroupProduct), out GroupProduct groupProduct);

            var result = new CardDisplayData
            {
                Tag = groupProduct.SecurePolicyNumber,
                Elements = new List<ElementViewModel>(),
                ContentDescription = $"DisplayData {groupProduct.SecurePolicyNumber}"
            };

            // The creator is fetched whatever the state, though only the Sufficient and
            // Insufficient branches use it.
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.GroupProduct);
            
            var productState = _productDataValidator.GetDataState(groupProduct);

            // In the Loading case the element list stays empty and only IsLoading marks the card.
            // A state outside these three cases leaves no elements and IsLoading false, because
            // the switch has no default.
            switch (productState)
            {
                case ProductDataState.Loading:
                    result.IsLoading = true;
                    break;
                case ProductDataState.Sufficient:
                    result.Elements.TryAddRange(GetSufficientDataElements(groupProduct, commandCreator));
                    break;
                case ProductDataState.Insufficient:
                    // Insufficient data still gets a full card of error elements from the shared
                    // mapper, given this mapper's command creator and true.
                    result.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(groupProduct, commandCreator, true));
                    break;
            }

            return result;
        }

        // ReSharper disable once SuggestBaseTypeForParameter
        private IList<ElementViewModel> GetSufficientDataElements(GroupProduct product, IDisplayDataCommandCreator displayDataCommandCreator)
        {
            // Top to bottom the card is title, a policy number and fund value group, a divider and
            // a view-details button that opens web management for the plain policy number.
            // Valuation is read directly because this builder is only reached from the Sufficient
            // branch. The fund value gets a trailing asterisk and an empty third argument.
            var elements = new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(product),
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber), 
                    new ElementCardFinancialTitleValueViewModel(ProductDisplayDataStrings.TitleFundValue, $"{product.Valuation.Value.ToCurrencyString()}*", string.Empty)}),
                new ElementDividerViewModel(),
                new ElementCardCallToActionViewModel(
                    new Tuple<string,IAsyncCommand>(
                        ProductDisplayDataStrings.ButtonViewDetails,
                        displayDataCommandCreator.CreateWebManagementCommand(product.PolicyNumber)), true)
            };
            return elements;
        }
        
    }
}
