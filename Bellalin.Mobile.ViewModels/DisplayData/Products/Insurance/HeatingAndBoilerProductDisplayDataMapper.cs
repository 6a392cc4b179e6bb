/*
 * Builds the card for a heating and boiler product, which must be a ResponseProduct. A data
 * validator first decides whether the card shows a loading state, shows error elements, or is
 * populated further. Sufficient data is then split by policy validity state into error elements
 * for ended or failed policies and active elements otherwise. Active cards combine a title row, a
 * policy details group, and the timeline and banner elements from the classic renewable mapper,
 * and they get a view-details tapped command.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class HeatingAndBoilerProductDisplayDataMapper : IProductDisplayDataMapper
    {
        /// <summary>
        /// The data validator and the validity state calculator together choose which of the
        /// element paths runs.
        /// </summary>
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IPolicyValidityStateCalculator _policyValidityStateCalculator;
        private readonly IProductDataValidator<ResponseProduct> _productDataValidator;
        private readonly IInsuranceProductPriorityCalculator _insuranceProductPriorityCalculator;
        private readonly IClassicRenewableProductDisplayDataMapper _classicRenewableProductDisplayDataMapper;
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;

        public HeatingAndBoilerProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IPolicyValidityStateCalculator policyValidityStateCalculator,
            IProductDataValidator<ResponseProduct> productDataValidator,
            IInsuranceProductPriorityCalculator insuranceProductPriorityCalculator,
            IClassicRenewableProductDisplayDataMapper classicRenewableProductDisplayDataMapper,
            ITitleImageElementMapper titleImageElementMapper,
            IErrorStateElementsMapper errorStateElementsMapper)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _policyValidityStateCalculator = policyValidityStateCalculator;
            _productDataValidator = productDataValidator;
            _insuranceProductPriorityCalculator = insuranceProductPriorityCalculator;
            _classicRenewableProductDisplayDataMapper = classicRenewableProductDisplayDataMapper;
            _titleImageElementMapper = titleImageElementMapper;
            _errorStateElementsMapper = errorStateElementsMapper;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));

            Throw.IfNotExpectedClassType(product, nameof(product), typeof(ResponseProduct), out ResponseProduct responseProduct);

            // One command creator, for the HeatingAndBoiler type, is fetched up front and passed
            // down to every element mapper, so they all build commands of the same kind.
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.HeatingAndBoiler);

            // Elements starts as an empty list so the error path can append to it with
            // TryAddRange; the active path replaces it instead.
            var displayData = new CardDisplayData
            {
                Tag = responseProduct.SecurePolicyNumber,
                Tier = _insuranceProductPriorityCalculator.GetPriority(responseProduct),
                Elements = new List<ElementViewModel>(),
                ContentDescription = $"DisplayData {responseProduct.SecurePolicyNumber}"
            };

            var dataState = _productDataValidator.GetDataState(responseProduct);
            // Any data state other than these three falls through the switch and returns the card
            // with no elements and IsLoading unset.
            switch (dataState)
            {
                case ProductDataState.Sufficient:
                    PopulateSufficientDisplayData(displayData, responseProduct, commandCreator);
                    break;
                // Insufficient data skips the validity calculator and is rendered with
                // PolicyValidityState.Error.
                case ProductDataState.Insufficient:
                    AddErrorStateElements(displayData, responseProduct, PolicyValidityState.Error, commandCreator);
                    break;
                case ProductDataState.Loading:
                    // A loading card carries only its Tag, Tier and ContentDescription; no
                    // elements are added.
                    displayData.IsLoading = true;
                    break;
            }

            return displayData;
        }

        private void PopulateSufficientDisplayData(CardDisplayData displayData, ResponseProduct responseProduct,
            IDisplayDataCommandCreator commandCreator)
        {
            var policyValidityState = _policyValidityStateCalculator.GetState(responseProduct);
            // Ended or failed states pass their own state to the error mapper, so a Lapsed policy
            // sends Lapsed rather than Error; every other state, including the approaching-expiry
            // ones, counts as active.
            switch (policyValidityState)
            {
                case PolicyValidityState.Expired:
                case PolicyValidityState.Lapsed:
                case PolicyValidityState.Cancelled:
                case PolicyValidityState.CancelledByClaim:
                case PolicyValidityState.CancelledForNonPayment:
                case PolicyValidityState.CancelledForNonPaymentByClaim:
                case PolicyValidityState.Error:
                    AddErrorStateElements(displayData, responseProduct, policyValidityState, commandCreator);
                    break;
                default:
                    AddActiveElements(displayData, responseProduct, policyValidityState, commandCreator);
                    break;
            }
        }

        private void AddActiveElements(CardDisplayData displayData, ResponseProduct responseProduct,
            PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator)
        {
            // The first row is the title beside an Active status indicator; the second group lists
            // policy number, cover type and excess. Excess.Value is read directly, so Excess must
            // hold a value whenever this path runs.
            var elements = new List<ElementViewModel>
            {
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    _titleImageElementMapper.GetTitleElement(responseProduct),
                    new ElementCardStatusIndicatorViewModel(CardStatus.Active)
                }, GroupLayoutDirection.Horizontally),
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    new ElementCardTitleValueViewModel(
                        ProductDisplayDataStrings.TitlePolicyNumber,
                        responseProduct.PolicyNumber, false),
                    new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleCover,
                        responseProduct.CoverType, false),
                    new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleExcess,
                        responseProduct.Excess.Value.ToCurrencyString(), false)
                }, GroupLayoutDirection.Vertically)
            };

            // Timeline and active-state banner elements from the classic renewable mapper follow
            // the details, in the order that mapper returns them.
            elements.AddRange(_classicRenewableProductDisplayDataMapper.GetElements(responseProduct,
                policyValidityState, commandCreator));

            // Assigning here replaces the empty list created in GetDisplayData rather than
            // appending to it.
            displayData.Elements = elements;
            displayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(responseProduct);
        }

        /// <summary>
        /// Appends the error mapper's elements to the existing list through TryAddRange instead of
        /// replacing it.
        /// </summary>
        private void AddErrorStateElements(CardDisplayData displayData, ResponseProduct responseProduct,
            PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator) =>
            displayData.Elements.TryAddRange(_errorStateElementsMapper.GetElements(responseProduct, policyValidityState,
                commandCreator));
    }
}
