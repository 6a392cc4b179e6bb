/*
 * Builds the dashboard card for a life protection product. GetDisplayData first checks that the
 * product is a ProtectionProduct. It then sets the card's tag, tier and accessibility description
 * from the secure policy number and the priority calculator, and asks the data validator which
 * state the product is in. A loading product gets only the loading flag. A product with sufficient
 * data gets a title group with a green status indicator, then whatever the sufficient-state
 * populator appends, plus a tap command that opens its details. A product with insufficient data
 * gets the API error elements instead.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.Support.Products;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class LifeProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<ProtectionProduct> _productDataValidator;
        private readonly ILifeProductSufficientStatePopulator _lifeProductSufficientStatePopulator;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        private readonly IInsuranceProductPriorityCalculator _insuranceProductPriorityCalculator;

        public LifeProductDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<ProtectionProduct> productDataValidator,
            ILifeProductSufficientStatePopulator lifeProductSufficientStatePopulator,
            IErrorStateElementsMapper errorStateElementsMapper,
            ITitleImageElementMapper titleImageElementMapper,
            IInsuranceProductPriorityCalculator insuranceProductPriorityCalculator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _lifeProductSufficientStatePopulator = lifeProductSufficientStatePopulator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _titleImageElementMapper = titleImageElementMapper;
            _insuranceProductPriorityCalculator = insuranceProductPriorityCalculator;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));
            // The cast produced by this check is what the rest of the method uses, so a Product of
            // any other class is rejected before any card is built.
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(ProtectionProduct), out ProtectionProduct protectionProduct);

            var displayData = new CardDisplayData
                              {
                                  Tag = protectionProduct.SecurePolicyNumber,
                                  Tier = _insuranceProductPriorityCalculator.GetPriority(protectionProduct),
                                  Elements = new List<ElementViewModel>(),
                                  ContentDescription = $"DisplayData {protectionProduct.SecurePolicyNumber}"
                              };

            // The Life command creator is fetched up front because two branches need it: the
            // sufficient branch builds the tap command from it, and the insufficient branch hands
            // it to the error elements mapper.
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.Life);

            var dataState = _productDataValidator.GetDataState(protectionProduct);
            // This switch has no default branch, so a data state other than these three leaves the
            // card with only its tag, tier, description and an empty element list.
            switch (dataState)
            {
                case ProductDataState.Loading:
                    displayData.IsLoading = true;
                    break;

                case ProductDataState.Sufficient:
                    AddSufficientDataElements(displayData, protectionProduct);

                    // Only a card with sufficient data becomes tappable here; loading and error
                    // cards get no tap command from this method.
                    displayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(protectionProduct);
                    break;

                case ProductDataState.Insufficient:
                    AddErrorStateElements(displayData, protectionProduct, commandCreator);
                    break;
            }

            return displayData;
        }

        private void AddSufficientDataElements(CardDisplayData displayData, ProtectionProduct protectionProduct)
        {
            // The title group goes in first so that it sits above the trustee chip and policy
            // details the populator appends next; swapping these two steps would reorder the card.
            displayData.Elements.TryAddRange(new List<ElementViewModel>
                                             {
                                                 new ElementCardGroupViewModel(new List<ElementViewModel>
                                                                               {
                                                                                   _titleImageElementMapper.GetTitleElement(protectionProduct),
                                                                                   new ElementCardStatusIndicatorViewModel(CardStatus.Green)
                                                                               })
                                             });

            _lifeProductSufficientStatePopulator.PopulateDisplayData(displayData, protectionProduct);
        }

        private void AddErrorStateElements(CardDisplayData displayData, ProtectionProduct protectionProduct, IDisplayDataCommandCreator commandCreator)
        {
            // The command creator is passed through so that the error elements are built with the
            // same Life creator used for the tap command.
            displayData.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(protectionProduct, commandCreator));
        }
    }
}
