/*
 * Builds the dashboard card for a motor policy. GetDisplayData checks that the product is a
 * MotorProduct and sets the tag, tier and accessibility description. It then branches on the data
 * validator's state. Loading sets only the loading flag, and any state other than loading or
 * sufficient shows error elements with no validity state. Sufficient data is split further by the
 * policy validity state: cancelled, expired or None states get error elements for that specific
 * state. Any other validity state is treated as active: the active-state populator replaces the
 * element list and sets the tap command, and the renewable mapper's elements are then appended
 * after it.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Support.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class MotorProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IPolicyValidityStateCalculator _policyValidityStateCalculator;
        private readonly IProductDataValidator<MotorProduct> _productDataValidator;
        private readonly IMotorProductActiveStateDisplayDataPopulator _motorProductActiveStateDisplayDataPopulator;
        private readonly IClassicRenewableProductDisplayDataMapper _classicRenewableProductDisplayDataMapper;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly IInsuranceProductPriorityCalculator _insuranceProductPriorityCalculator;

        public MotorProductDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IPolicyValidityStateCalculator policyValidityStateCalculator,
            IProductDataValidator<MotorProduct> productDataValidator,
            IMotorProductActiveStateDisplayDataPopulator motorProductActiveStateDisplayDataPopulator,
            IClassicRenewableProductDisplayDataMapper classicRenewableProductDisplayDataMapper,
            IErrorStateElementsMapper errorStateElementsMapper,
            IInsuranceProductPriorityCalculator insuranceProductPriorityCalculator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _policyValidityStateCalculator = policyValidityStateCalculator;
            _productDataValidator = productDataValidator;
            _motorProductActiveStateDisplayDataPopulator = motorProductActiveStateDisplayDataPopulator;
            _classicRenewableProductDisplayDataMapper = classicRenewableProductDisplayDataMapper;
            _errorStateElementsMapper = errorStateElementsMapper;
            _insuranceProductPriorityCalculator = insuranceProductPriorityCalculator;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(MotorProduct), out MotorProduct motorProduct);

            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.Motor);

            var displayData = new CardDisplayData
                              {
                                  Tag = motorProduct.SecurePolicyNumber,
                                  Tier = _insuranceProductPriorityCalculator.GetPriority(motorProduct),
                                  Elements = new List<ElementViewModel>(),
                                  ContentDescription = $"DisplayData {motorProduct.SecurePolicyNumber}"
                              };

            var dataState = _productDataValidator.GetDataState(motorProduct);
            // This switch has a default branch, so every state other than Loading and Sufficient
            // reaches the error branch, not just an insufficient state.
            switch (dataState)
            {
                case ProductDataState.Loading:
                    displayData.IsLoading = true;
                    break;

                case ProductDataState.Sufficient:
                    // The validity state is computed only once the data is known to be sufficient.
                    var policyValidityState = _policyValidityStateCalculator.GetState(motorProduct);
                    CreateSufficientStateDisplayData(displayData, motorProduct, policyValidityState, commandCreator);
                    break;

                default:
                    // None is passed because no validity state is worked out on this path.
                    AddErrorStateElements(displayData, motorProduct, PolicyValidityState.None, commandCreator);
                    break;
            }

            return displayData;
        }

        private void CreateSufficientStateDisplayData(CardDisplayData displayData, MotorProduct motorProduct, PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator)
        {
            // For these states the state itself is handed to the error mapper, whereas the
            // data-error path above always passes None.
            switch (policyValidityState)
            {
                case PolicyValidityState.None:
                case PolicyValidityState.CancelledMTA:
                case PolicyValidityState.CancelledNB:
                case PolicyValidityState.CancelledRenewal:
                case PolicyValidityState.CancelledFlat:
                case PolicyValidityState.Expired:
                    AddErrorStateElements(displayData, motorProduct, policyValidityState, commandCreator);
                    break;

                // Any validity state not listed above counts as active.
                default:
                    AddActiveElements(displayData, motorProduct, policyValidityState, commandCreator);
                    break;
            }
        }

        private void AddActiveElements(CardDisplayData displayData, MotorProduct motorProduct, PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator)
        {
            // This call must run first because it assigns a new element list; running it after the
            // append below would drop the renewal elements.
            _motorProductActiveStateDisplayDataPopulator.PopulateDisplayData(displayData, motorProduct, commandCreator);

            // The renewable mapper also receives the validity state and the command creator, and
            // its elements are placed after the title and details groups.
            displayData.Elements.TryAddRange(_classicRenewableProductDisplayDataMapper.GetElements(motorProduct, policyValidityState, commandCreator));
        }

        private void AddErrorStateElements(CardDisplayData displayData, MotorProduct motorProduct, PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator)
        {
            displayData.Elements.TryAddRange(_errorStateElementsMapper.GetElements(motorProduct, policyValidityState, commandCreator));
        }
    }
}
