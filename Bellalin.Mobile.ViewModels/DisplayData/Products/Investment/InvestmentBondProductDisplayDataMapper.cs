/*
 * Builds the card for an investment bond from an InvestmentProduct, with the content chosen by the
 * state the injected validator reports. GetDisplayData rejects null or wrongly typed input and
 * starts a card keyed by the secure policy number. It then flags the card as loading, or appends
 * the full-data elements with a tap command, or appends the shared API error elements.
 * AddSufficientDataElements writes straight into the card's own element list rather than returning
 * a new one.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Investment
{
    public class InvestmentBondProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<InvestmentProduct> _productDataValidator;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        public InvestmentBondProductDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<InvestmentProduct> productDataValidator,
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
            Throw.IfNull(product, "product");

            Throw.IfNotExpectedClassType(product, "product", typeof(InvestmentProduct), out InvestmentProduct investmentProduct);

            var result = new CardDisplayData
            {
                Tag = investmentProduct.SecurePolicyNumber,
                Elements = new List<ElementViewModel>(),
                ContentDescription = $"DisplayData {investmentProduct.SecurePolicyNumber}"
            };

            // Fetched up front because both the Sufficient branch, for the tap command, and the
            // default branch, for the error elements, need it.
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.InvestmentBond);
            
            var productState = _productDataValidator.GetDataState(investmentProduct);

            // The default branch catches Insufficient and any other state, so only Loading and
            // Sufficient avoid the error elements.
            switch (productState)
            {
                case ProductDataState.Loading:
                    result.IsLoading = true;
                    break;
                case ProductDataState.Sufficient:
                    AddSufficientDataElements(investmentProduct, result.Elements);
                    // Only a card with sufficient data can be tapped; loading and error cards
                    // leave DisplayDataTappedCommand unset.
                    result.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(investmentProduct);
                    break;
                default:
                    result.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(investmentProduct, commandCreator, true));
                    break;
            }

            return result;
        }

        private void AddSufficientDataElements(InvestmentProduct product, IList<ElementViewModel> elements)
        {
            // Two groups are appended. The first is the title beside an OK status indicator, laid
            // out horizontally; the second stacks the policy number and fund value.
            // FundValue.Value is read directly since this is only called for the Sufficient state.
            // There is no asterisk, divider or button here, unlike the group product card.
            elements.TryAddRange(new List<ElementViewModel>
            {
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    _titleImageElementMapper.GetTitleElement(product),
                    new ElementCardStatusIndicatorViewModel(CardStatus.Ok)
                }, GroupLayoutDirection.Horizontal),
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                    new ElementCardFinancialTitleValueViewModel(ProductDisplayDataStrings.TitleFundValue, product.FundValue.Value.ToCurrencyString(), string.Empty)
                }) 
            });
        }
    }
}
