/*
 * Builds the dashboard card for a standard pension product. GetDisplayData accepts only a non-null
 * PensionProduct, starts a card keyed by its secure policy number with a tier from the priority
 * calculator, and lets the validator's data state choose the body. Loading sets only the flag.
 * Sufficient data gets a title with Available status, the policy number and the fund value, plus a
 * tap command. Every other state, not just Insufficient, falls to the default branch and gets
 * error elements built with the Pension command creator.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Date;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement
{
    public class PensionProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<PensionProduct> _productDataValidator;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        /// <summary>
        /// The PensionProduct overload of GetPriority is called. In the shown calculator, it gives
        /// tier 700 for the provider "Calsaro" in any casing and 600 for any other provider,
        /// including a null one.
        /// </summary>
        private readonly IPensionProductPriorityCalculator _pensionProductPriorityCalculator;

        public PensionProductDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<PensionProduct> productDataValidator,
            IErrorStateElementsMapper errorStateElementsMapper,
            ITitleImageElementMapper titleImageElementMapper,
            IPensionProductPriorityCalculator pensionProductPriorityCalculator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _titleImageElementMapper = titleImageElementMapper;
            _pensionProductPriorityCalculator = pensionProductPriorityCalculator;
        }

        /// <inheritdoc />
        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));
            // The typed product comes back through the out variable pensionProduct, which is what
            // the rest of the method reads.
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(PensionProduct), out PensionProduct pensionProduct);

            // Elements starts as an empty list so that the error branch can append to it. The
            // sufficient branch replaces it with a new list.
            var cardDisplayData = new CardDisplayData
            {
                Tag = pensionProduct.SecurePolicyNumber,
                Tier = _pensionProductPriorityCalculator.GetPriority(pensionProduct),
                Elements = new List<Presentation.Elements.ElementViewModel>(),
                ContentDescription = $"DisplayData {pensionProduct.SecurePolicyNumber}"
            };

            IDisplayDataCommandCreator commandCreator =
                _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.Pension);

            ProductDataState dataState = _productDataValidator.GetDataState(pensionProduct);

            // Loading is tested first, and default catches Insufficient along with any other state
            // value, so no state leaves the switch unhandled.
            switch (dataState)
            {
                case ProductDataState.Loading:
                    cardDisplayData.IsLoading = true;
                    break;
                case ProductDataState.Sufficient:
                    AddSufficientDataElements(pensionProduct, cardDisplayData);
                    // Only a card with sufficient data becomes tappable. Loading and error cards
                    // keep DisplayDataTappedCommand unset.
                    cardDisplayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(pensionProduct);
                    break;
                default:
                    AddErrorStateElements(cardDisplayData, pensionProduct, commandCreator);
                    break;
            }

            return cardDisplayData;
        }

        /// <summary>
        /// Builds a horizontal row holding the title and an Available status indicator, then a
        /// vertical stack holding the policy number and the fund value. It then replaces the card's
        /// empty starting list with these two groups.
        /// </summary>
        private void AddSufficientDataElements(PensionProduct product, CardDisplayData displayData)
        {
            // The fund value date goes through the product date converter and into the
            // ValueFormatLastUpdated pattern, and the result becomes the fund value's secondary
            // text.
            var lastUpdatedValueString = string.Format(ProductDisplayDataStrings.ValueFormatLastUpdated,
                DateTimeValueConverter.GetProductFormattedDate(product.FundValueDate));

            // FundValue is read with the null-conditional operator below, so a missing fund value
            // passes null as the value text instead of throwing.
            var cardDisplayData = new List<Presentation.Elements.ElementViewModel>()
            {
                new Presentation.Elements.Cards.ElementCardGroupViewModel(
                    new List<Presentation.Elements.ElementViewModel>()
                    {
                        _titleImageElementMapper.GetTitleElement(product),
                        new Presentation.Elements.Cards.ElementCardStatusIndicatorViewModel(Presentation.Elements.Cards.CardStatus.Available)
                    },
                    Presentation.Elements.Cards.GroupLayoutDirection.Horizontal)
                ,

                new Presentation.Elements.Cards.ElementCardGroupViewModel(
                    new List<Presentation.Elements.ElementViewModel>()
                    {
                        new Presentation.Elements.Cards.ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                        new Presentation.Elements.Cards.ElementCardFinancialTitleValueViewModel(ProductDisplayDataStrings.TitleFundValue, product.FundValue?.ToCurrencyString(), lastUpdatedValueString)
                    },
                    Presentation.Elements.Cards.GroupLayoutDirection.Vertical)
            };

            displayData.Elements = cardDisplayData;
        }

        private void AddErrorStateElements(
            CardDisplayData displayData,
            PensionProduct pensionProduct,
            IDisplayDataCommandCreator commandCreator)
        {
            // Appends the error mapper's elements to the starting list through TryAddRange. The
            // Pension command creator is passed on for any actions those elements carry.
            displayData.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(pensionProduct, commandCreator));
        }
    }
}
