/*
 * Turns a product, which must be a MotorProduct, into a dashboard card using one command creator
 * for DisplayDataType.BellalinPlusMotor. Its structure mirrors the home mapper: the card has a
 * fixed tier of 500 and an empty element list. The validator's data state then decides the
 * content. Loading only sets IsLoading, and Insufficient becomes an error card with
 * PolicyValidityState.Invalid. Sufficient data goes on to the policy validity state, which chooses
 * error elements, active content with banners, or active content alone.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Support.Products;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class BellalinPlusMotorProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IPolicyValidityStateCalculator _policyValidityStateCalculator;
        private readonly IProductDataValidator<MotorProduct> _productDataValidator;
        private readonly IMotorProductActiveStateDisplayDataPopulator _motorProductActiveStateDisplayDataPopulator;
        private readonly IActiveStateBannerElementsMapper _activeStateBannerElementsMapper;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;

        public BellalinPlusMotorProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory, IPolicyValidityStateCalculator policyValidityStateCalculator,
            IProductDataValidator<MotorProduct> productDataValidator, IMotorProductActiveStateDisplayDataPopulator motorProductActiveStateDisplayDataPopulator,
            IActiveStateBannerElementsMapper activeStateBannerElementsMapper, IErrorStateElementsMapper errorStateElementsMapper)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _policyValidityStateCalculator = policyValidityStateCalculator;
            _productDataValidator = productDataValidator;
            _motorProductActiveStateDisplayDataPopulator = motorProductActiveStateDisplayDataPopulator;
            _activeStateBannerElementsMapper = activeStateBannerElementsMapper;
            _errorStateElementsMapper = errorStateElementsMapper;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Exception.Throw.IfNull(product, nameof(product));
            // The typed motorProduct from the class-type guard is what every later step uses.
            Exception.Throw.IfNotExpectedClassType(product, nameof(product), typeof(MotorProduct), out MotorProduct motorProduct);

            IDisplayDataCommandCreator commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.BellalinPlusMotor);
            // The secure policy number serves as both the tag and part of the content description.
            // The fixed tier 500 does not depend on the product.
            CardDisplayData displayData = new CardDisplayData
            {
                Tag = motorProduct.SecurePolicyNumber,
                Tier = new DisplayDataPriority { Tier = 500 },
                Elements = new List<ElementViewModel>(),
                ContentDescription = "DisplayData " + motorProduct.SecurePolicyNumber
            };

            ProductDataState dataState = _productDataValidator.GetDataState(motorProduct);
            // This switch has no default branch. A data state other than Loading, Sufficient or
            // Insufficient returns the shell with no elements and IsLoading unset.
            switch (dataState)
            {
                // A loading card gets no elements at all, only the flag.
                case ProductDataState.Loading:
                    displayData.IsLoading = true;
                    break;
                case ProductDataState.Sufficient:
                    // The validity state is computed only once the data is Sufficient, so the
                    // calculator never sees incomplete data here.
                    PolicyValidityState state = _policyValidityStateCalculator.GetState(motorProduct);
                    switch (state)
                    {
                        // These seven states are all shown as error cards, and the error mapper
                        // receives the specific state.
                        case PolicyValidityState.Expired:
                        case PolicyValidityState.Voided:
                        case PolicyValidityState.Cancelled:
                        case PolicyValidityState.Lapsed:
                        case PolicyValidityState.Invalid:
                        case PolicyValidityState.Invisible:
                        case PolicyValidityState.Legacy:
                            AddErrorStateElements(displayData, motorProduct, state, commandCreator);
                            break;
                        // These four states keep the active content and also request banners. Any
                        // unlisted state falls to the default branch without banners.
                        case PolicyValidityState.Rewrite:
                        case PolicyValidityState.IsBeingRewritten:
                        case PolicyValidityState.IsBeingReinstated:
                        case PolicyValidityState.OneOffPolicy:
                            AddActiveElements(displayData, motorProduct, state, commandCreator, true);
                            break;
                        default:
                            AddActiveElements(displayData, motorProduct, state, commandCreator, false);
                            break;
                    }
                    break;
                case ProductDataState.Insufficient:
                    // With no computed validity state, Invalid is passed in its place.
                    AddErrorStateElements(displayData, motorProduct, PolicyValidityState.Invalid, commandCreator);
                    break;
            }

            return displayData;
        }

        private void AddActiveElements(CardDisplayData displayData, MotorProduct motorProduct, PolicyValidityState state,
            IDisplayDataCommandCreator commandCreator, bool hasRenewBanner)
        {
            // Banner elements, when requested, are appended after everything the populator adds.
            _motorProductActiveStateDisplayDataPopulator.PopulateDisplayData(displayData, motorProduct, commandCreator);
            if (hasRenewBanner)
            {
                displayData.Elements.TryAddRange(_activeStateBannerElementsMapper.GetElements(motorProduct, state, commandCreator));
            }
        }

        private void AddErrorStateElements(CardDisplayData displayData, MotorProduct motorProduct, PolicyValidityState policyValidityState,
            IDisplayDataCommandCreator commandCreator)
        {
            // The policyValidityState parameter is the computed state or the Invalid substitute,
            // depending on the caller.
            displayData.Elements.TryAddRange(_errorStateElementsMapper.GetElements(motorProduct, policyValidityState, commandCreator));
        }
    }
}
