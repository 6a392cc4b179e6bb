/*
 * Builds the card for a workplace pension from a PensionProduct, combining a priority tier, a
 * validator-reported data state and a branding header. GetDisplayData checks and casts its input,
 * then starts a card keyed by the secure policy number with a tier from the priority calculator.
 * Loading only sets a flag. Sufficient data gets branding, GetSufficientDataElements and a tap
 * command, and every other state gets branding and the shared API error elements. In those two
 * content branches the card's element list is replaced by a new list rather than appended to.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.Support.Products;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement
{
    public class WorkplacePensionProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<PensionProduct> _productDataValidator;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly IPensionProductPriorityCalculator _pensionProductPriorityCalculator;
        private readonly IBrandingElementMapper _brandingElementMapper;

        public WorkplacePensionProductDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<PensionProduct> productDataValidator,
            IErrorStateElementsMapper errorStateElementsMapper,
            IPensionProductPriorityCalculator pensionProductPriorityCalculator, 
            IBrandingElementMapper brandingElementMapper
            )
        {
            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _pensionProductPriorityCalculator = pensionProductPriorityCalculator;
            _brandingElementMapper = brandingElementMapper;
        }

        
        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, "product");

            Throw.IfNotExpectedClassType(product, "product", typeof(PensionProduct), out PensionProduct pensionProduct);

            // Tier is set before the state is known, so loading and error cards carry a priority
            // as well.
            var result = new CardDisplayData
            {
                Tag = pensionProduct.SecurePolicyNumber,
                Tier = _pensionProductPriorityCalculator.GetPriority(pensionProduct),
                Elements = new List<ElementViewModel>(),
                ContentDescription = $"DisplayData {pensionProduct.SecurePolicyNumber}"
            };

            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.Pension);

            var productState = _productDataValidator.GetDataState(pensionProduct);

            switch (productState)
            {
                // A loading card keeps the empty list from the initializer, so it shows no
                // branding header.
                case ProductDataState.Loading:
                    result.IsLoading = true;
                    break;
                case ProductDataState.Sufficient:
                    // The branding header goes first so it sits above the pension content; the
                    // error branch orders its list the same way.
                    var elements = new List<ElementViewModel>{ _brandingElementMapper.GetHeaderBranding() };
                    elements.TryAddRange(GetSufficientDataElements(pensionProduct));
                    result.Elements = elements;
                    result.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(pensionProduct);
                    break;
                // Insufficient and any other state fall here.
                default:
                    var errorStateElements = new List<ElementViewModel>{ _brandingElementMapper.GetHeaderBranding() };
                    errorStateElements.TryAddRange(GetErrorStateElements(pensionProduct, commandCreator));
                    result.Elements = errorStateElements;
                    break;
            }

            return result;
        }

        // ReSharper disable once SuggestBaseTypeForParameter
        private IEnumerable<ElementViewModel> GetSufficientDataElements(PensionProduct product)
        {
            // The last-updated text is built from FundValueDate through the shared date converter
            // and the ValueFormatLastUpdated format string. It becomes the fund value element's
            // third argument.
            var dateString = string.Format(ProductDisplayDataStrings.ValueFormatLastUpdated, DateTimeValueConverter.GetProductFormattedDate(product.FundValueDate));

            // The title row is the employer name with a workplace pension subtitle and an empty
            // image argument, beside an OK status indicator. The policy number and fund value
            // follow as separate elements rather than inside a group. FundValue uses ?., so a
            // missing value passes null as the text instead of throwing.
            var elements = new List<ElementViewModel>
            {
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    new ElementCardTitleSubTitleImageViewModel(product.EmployerName, ProductDisplayDataStrings.SubTitleWorkplacePension, string.Empty),
                    new ElementCardStatusIndicatorViewModel(CardStatus.Ok)
                }, GroupLayoutDirection.Horizontal),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                new ElementCardFinancialTitleValueViewModel(ProductDisplayDataStrings.TitleFundValue, product.FundValue?.ToCurrencyString(), dateString)
            };

            return elements;
        }

        private IEnumerable<ElementViewModel> GetErrorStateElements(PensionProduct pensionProduct, IDisplayDataCommandCreator commandCreator)
        { 
            // Passes false where the investment mappers pass true, so these error elements differ
            // from theirs in that one flag.
            return _errorStateElementsMapper.GetApiErrorElements(pensionProduct, commandCreator, false);
        }
    }
}
