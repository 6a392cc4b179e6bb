/*
 * Builds the card for a home product. After checking the product is a HomeProduct, it fetches the
 * Home command creator and asks the data validator for the data state: loading marks the card as
 * loading, sufficient data is split by policy validity state, and anything else renders error
 * elements for PolicyValidityState.Error. Active home cards are filled by the active-state
 * populator and then extended with the timeline and banner elements from the classic renewable
 * mapper.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Support.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    /// <summary>
    /// Version 1 (Renewable) compatible product display data mapper for home insurance products
    /// A home Version 1 compatible product is one that meets one of the following conditions:
    ///     1. Canary Standard
    ///     2. Canary Home/Contents
    ///     3. Non-canary
    /// </summary>
    public class HomeProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IPolicyValidityStateCalculator _policyValidityStateCalculator;
        private readonly IProductDataValidator<HomeProduct> _productDataValidator;
        private readonly IHomeProductActiveStateDisplayDataPopulator _homeProductActiveStateDisplayDataPopulator;
        private readonly IClassicRenewableProductDisplayDataMapper _classicRenewableProductDisplayDataMapper;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly IInsuranceProductPriorityCalculator _insuranceProductPriorityCalculator;

        /// <summary>
        /// The parameter named activeStateDisplayDataPopulator is stored as the classic renewable
        /// mapper.
        /// </summary>
        public HomeProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IPolicyValidityStateCalculator policyValidityStateCalculator, IProductDataValidator<HomeProduct> productDataValidator, IHomeProductActiveStateDisplayDataPopulator homeProductActiveStateDisplayDataPopulator, IClassicRenewableProductDisplayDataMapper activeStateDisplayDataPopulator, IErrorStateElementsMapper errorStateElementsMapper,
            IInsuranceProductPriorityCalculator insuranceProductPriorityCalculator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _policyValidityStateCalculator = policyValidityStateCalculator;
            _productDataValidator = productDataValidator;
            _homeProductActiveStateDisplayDataPopulator = homeProductActiveStateDisplayDataPopulator;
            _classicRenewableProductDisplayDataMapper = activeStateDisplayDataPopulator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _insuranceProductPriorityCalculator = insuranceProductPriorityCalculator;
        }

        /// <summary>
        /// Throws when product is null or not a HomeProduct; homeProduct is that same object typed
        /// as HomeProduct.
        /// </summary>
        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));

            Throw.IfNotExpectedClassType(product, nameof(product), typeof(HomeProduct), out HomeProduct homeProduct);

            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.Home);

            // Elements starts empty so error paths can append with TryAddRange; the active path
            // replaces the list first through the populator.
            var displayData = new CardDisplayData
            {
                Tag = homeProduct.SecurePolicyNumber,
                Tier = _insuranceProductPriorityCalculator.GetPriority(homeProduct),
                Elements = new List<ElementViewModel>()
            };

            var dataState = _productDataValidator.GetDataState(homeProduct);
            // Here the default branch covers Insufficient and any other state, so every state that
            // is neither loading nor sufficient shows error elements.
            switch (dataState)
            {
                case ProductDataState.Loading:
                    displayData.IsLoading = true;
                    break;
                case ProductDataState.Sufficient:
                    // The cast selects the GetState overload that takes a
                    // StatableInsuranceProduct.
                    var policyValidityState = _policyValidityStateCalculator.GetState((StatableInsuranceProduct)homeProduct);
                    CreateSufficientStateDisplayData(displayData, homeProduct, policyValidityState, commandCreator);
                    break;
                default:
                    AddErrorStateElements(displayData, homeProduct, PolicyValidityState.Error, commandCreator);
                    break;
            }

            return displayData;
        }

        private void CreateSufficientStateDisplayData(CardDisplayData displayData, HomeProduct homeProduct,
            PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator)
        {
            // Expired, lapsed, cancelled and Error states go to the error mapper with their own
            // state; all others, including approaching-expiry states, are treated as active.
            switch (policyValidityState)
            {
                case PolicyValidityState.Expired:
                case PolicyValidityState.Lapsed:
                case PolicyValidityState.Cancelled:
                case PolicyValidityState.CancelledByClaim:
                case PolicyValidityState.CancelledForNonPayment:
                case PolicyValidityState.CancelledForNonPaymentByClaim:
                case PolicyValidityState.Error:
                    AddErrorStateElements(displayData, homeProduct, policyValidityState, commandCreator);
                    break;
                default:
                    AddActiveElements(displayData, homeProduct, policyValidityState, commandCreator);
                    break;
            }
        }

        private void AddActiveElements(CardDisplayData displayData, HomeProduct homeProduct,
            PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator)
        {
            // Order matters: the populator assigns a fresh Elements list, so the renewable
            // mapper's timeline and banner elements must be added after it or they would be
            // discarded.
            _homeProductActiveStateDisplayDataPopulator.PopulateDisplayData(displayData, homeProduct, commandCreator);
            displayData.Elements.TryAddRange(_classicRenewableProductDisplayDataMapper.GetElements(homeProduct,
                policyValidityState, commandCreator));
        }

        /// <summary>
        /// Appends to the card's existing, initially empty list rather than replacing it.
        /// </summary>
        private void AddErrorStateElements(CardDisplayData displayData, HomeProduct homeProduct,
            PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator) =>
            displayData.Elements.TryAddRange(_errorStateElementsMapper.GetElements(homeProduct, policyValidityState,
                commandCreator));
    }
}
