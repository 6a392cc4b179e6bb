/*
 * Builds the dashboard card for an income drawdown pension. GetDisplayData accepts only a non-null
 * PensionProduct. It starts a card keyed by the product's secure policy number, with a tier from
 * the injected priority calculator. The data validator's state then picks the card body: title,
 * status and fund value plus a tap command when data is sufficient, error elements built with the
 * IncomeDrawdown command creator when it is insufficient, or only the loading flag while loading.
 * Nothing is cached between calls, so each call builds a new card.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Date;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement
{
    public class IncomeDrawdownDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<PensionProduct> _productDataValidator;
        /// <summary>
        /// The product is typed as PensionProduct, so the PensionProduct overload of GetPriority is
        /// called. In the shown PensionProductPriorityCalculator, that overload gives tier 700 for
        /// the provider "Calsaro" in any casing and 600 for any other provider.
        /// </summary>
        private readonly IPensionProductPriorityCalculator _pensionProductPriorityCalculator;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly ITitleImageElementMapper _titleImageElementMapper;


        public IncomeDrawdownDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<PensionProduct> productDataValidator,
            IPensionProductPriorityCalculator pensionProductPriorityCalculator,
            IErrorStateElementsMapper errorStateElementsMapper,
            ITitleImageElementMapper titleImageElementMapper)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _pensionProductPriorityCalculator = pensionProductPriorityCalculator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _titleImageElementMapper = titleImageElementMapper;
        }

        /// <inheritdoc />
        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));
            // The typed product comes back through the out variable pension, and the rest of the
            // method reads that value instead of the base Product.
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(PensionProduct), out PensionProduct pension);

            // Elements starts as an empty list because the insufficient branch appends with
            // TryAddRange instead of assigning. In the loading state, or for any state the switch
            // does not list, the card is returned with this list still empty.
            var cardDisplayData = new CardDisplayData
            {
                Tag = pension.SecurePolicyNumber,
                Tier = _pensionProductPriorityCalculator.GetPriority(pension),
                Elements = new List<Presentation.Elements.ElementViewModel>(),
                ContentDescription = $"DisplayData {pension.SecurePolicyNumber}"
            };

            // The creator is fetched before the state is known because both the sufficient and the
            // insufficient branch need it.
            IDisplayDataCommandCreator commandCreator =
                _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.IncomeDrawdown);

            ProductDataState dataState = _productDataValidator.GetDataState(pension);

            switch (dataState)
            {
                case ProductDataState.Sufficient:
                    cardDisplayData.Elements.TryAddRange(GetSufficientDataElements(pension));
                    // Only a card with sufficient data becomes tappable. Error and loading cards
                    // leave DisplayDataTappedCommand unset.
                    cardDisplayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(pension);
                    break;
                case ProductDataState.Insufficient:
                    // The error mapper gets this same creator, so any action it builds goes
                    // through the IncomeDrawdown commands.
                    cardDisplayData.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(pension, commandCreator));
                    break;
                case ProductDataState.Loading:
                    cardDisplayData.IsLoading = true;
                    break;
            }

            return cardDisplayData;
        }

        /// <summary>
        /// Returns two groups. The first is a horizontal row holding the title element and an
        /// Available status indicator. The second is a vertical stack holding the policy number and
        /// the fund value. The fund value is read through its Value member and formatted with
        /// ToCurrencyString.
        /// </summary>
        private IList<Presentation.Elements.ElementViewModel> GetSufficientDataElements(PensionProduct product)
        {
            // The fund value date goes through the shared product date converter and into the
            // ValueFormatLastUpdated pattern, and the result becomes the fund value's secondary
            // text.
            var lastUpdatedValueString = string.Format(ProductDisplayDataStrings.ValueFormatLastUpdated,
                DateTimeValueConverter.GetProductFormattedDate(product.FundValueDate));

            return new List<Presentation.Elements.ElementViewModel>
            {
                new Presentation.Elements.Cards.ElementCardGroupViewModel(
                    new List<Presentation.Elements.ElementViewModel>
                    {
                        _titleImageElementMapper.GetTitleElement(product),
                        new Presentation.Elements.Cards.ElementCardStatusIndicatorViewModel(Presentation.Elements.Cards.CardStatus.Available)
                    },
                    Presentation.Elements.Cards.GroupLayoutDirection.Horizontal),

                new Presentation.Elements.Cards.ElementCardGroupViewModel(
                    new List<Presentation.Elements.ElementViewModel>
                    {
                        new Presentation.Elements.Cards.ElementCardTitleValueViewModel(
                            ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                        new Presentation.Elements.Cards.ElementCardFinancialTitleValueViewModel(
                            ProductDisplayDataStrings.TitleFundValue,
                            product.FundValue.Value.ToCurrencyString(),
                            lastUpdatedValueString)
                    },
                    Presentation.Elements.Cards.GroupLayoutDirection.Vertical)
            };
        }
    }
}
