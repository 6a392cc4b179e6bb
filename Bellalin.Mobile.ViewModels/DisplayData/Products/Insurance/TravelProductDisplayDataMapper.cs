/*
 * Maps a travel insurance product to a card. The tier is fixed for Single cover or the plus
 * variant; otherwise it comes from the insurance priority calculator. The validator's data state
 * then picks the path. Loading only sets the loading flag. Sufficient asks the validity calculator
 * for a policy state, which selects active or error elements. Any other state gets error elements
 * with the Unknown validity state. Only the active path replaces the element list and sets a tap
 * command; the error path appends to the empty list made when the card is created.
 */
using System;
using System.Collections.Generic;

using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;
using Bellalin.Mobile.ViewModels.Support.Products.Cards.Converters.ValueConverter;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class TravelProductDisplayDataMapper : IProductDisplayDataMapper
    {
        /// <summary>
        /// Fixed tier for Single cover and plus-variant policies; these bypass the priority
        /// calculator.
        /// </summary>
        private const int PurchasedSingleTier = 500;

        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IPolicyValidityStateCalculator _policyValidityStateCalculator;
        private readonly IProductDataValidator<TravelProduct> _productDataValidator;
        private readonly IClassicRenewableProductDisplayDataMapper _classicRenewableProductDisplayDataMapper;
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly IInsuranceProductPriorityCalculator _insuranceProductPriorityCalculator;

        public TravelProductDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IPolicyValidityStateCalculator policyValidityStateCalculator,
            IProductDataValidator<TravelProduct> productDataValidator,
            IClassicRenewableProductDisplayDataMapper classicRenewableProductDisplayDataMapper,
            ITitleImageElementMapper titleImageElementMapper,
            IErrorStateElementsMapper errorStateElementsMapper,
            IInsuranceProductPriorityCalculator insuranceProductPriorityCalculator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _policyValidityStateCalculator = policyValidityStateCalculator;
            _productDataValidator = productDataValidator;
            _classicRenewableProductDisplayDataMapper = classicRenewableProductDisplayDataMapper;
            _titleImageElementMapper = titleImageElementMapper;
            _errorStateElementsMapper = errorStateElementsMapper;
            _insuranceProductPriorityCalculator = insuranceProductPriorityCalculator;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));
            // The out variable gives the product typed as TravelProduct for the rest of the
            // method.
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(TravelProduct), out TravelProduct travelProduct);

            // Created before the state is known and passed to both the active and error paths.
            IDisplayDataCommandCreator commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.Travel);
            // For example, Single cover gets tier 500 whatever else the product holds. Any other
            // cover type that is not the plus variant is ranked by the calculator.
            DisplayDataPriority displayDataPriority = travelProduct.CoverType == TravelCoverType.Single || travelProduct.IsBellalinPlusVariant()
                ? new DisplayDataPriority { Tier = PurchasedSingleTier }
                : _insuranceProductPriorityCalculator.GetPriority(travelProduct);

            // Elements starts as an empty list because the error path appends to it; the active
            // path replaces it.
            var displayData = new CardDisplayData
            {
                Tag = travelProduct.SecurePolicyNumber,
                Tier = displayDataPriority,
                Elements = new List<ElementViewModel>(),
                ContentDescription = "DisplayData " + travelProduct.SecurePolicyNumber
            };

            ProductDataState dataState = _productDataValidator.GetDataState(travelProduct);
            switch (dataState)
            {
                case ProductDataState.Loading:
                    displayData.IsLoading = true;
                    break;
                case ProductDataState.Sufficient:
                    // Validity is calculated only when the data is sufficient; the other branches
                    // never call the validity calculator.
                    PolicyValidityState policyValidityState = _policyValidityStateCalculator.GetState(travelProduct);
                    CreateSufficientStateDisplayData(displayData, travelProduct, policyValidityState, commandCreator);
                    break;
                // Covers every state other than Loading and Sufficient. Unknown is passed because
                // no validity state was calculated.
                default:
                    AddErrorStateElements(displayData, travelProduct, PolicyValidityState.Unknown, commandCreator);
                    break;
            }

            return displayData;
        }

        /// <summary>
        /// The seven listed states, Unknown included, give error elements. Any state not listed is
        /// treated as active.
        /// </summary>
        private void CreateSufficientStateDisplayData(CardDisplayData displayData, TravelProduct travelProduct, PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator)
        {
            switch (policyValidityState)
            {
                case PolicyValidityState.Unknown:
                case PolicyValidityState.Cancelled:
                case PolicyValidityState.Expired:
                case PolicyValidityState.Lapsed:
                case PolicyValidityState.NotTakenUp:
                case PolicyValidityState.Suspended:
                case PolicyValidityState.Void:
                    AddErrorStateElements(displayData, travelProduct, policyValidityState, commandCreator);
                    break;
                default:
                    AddActiveElements(displayData, travelProduct, policyValidityState, commandCreator);
                    break;
            }
        }

        /// <summary>
        /// Builds a header group of the title and an Active indicator, then a vertical group of
        /// policy number and cover description, then appends the renewable-product elements.
        /// Assigning Elements replaces whatever the card held, and only this path sets the tap
        /// command to view details.
        /// </summary>
        private void AddActiveElements(CardDisplayData displayData, TravelProduct travelProduct, PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator)
        {
            var elements = new List<ElementViewModel>
            {
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    _titleImageElementMapper.GetTitleElement(travelProduct),
                    new ElementCardStatusIndicatorViewModel(CardStatus.Active)
                }, GroupLayoutDirection.Horizontal),
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, travelProduct.PolicyNumber),
                    new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleCover,
                        TravelCoverValueConverter.GetCoverDescription(travelProduct.CoverType))
                }, GroupLayoutDirection.Vertical)
            };
            elements.AddRange(_classicRenewableProductDisplayDataMapper.GetElements(travelProduct, policyValidityState, commandCreator));

            displayData.Elements = elements;
            displayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(travelProduct);
        }

        /// <summary>
        /// Appends the error elements for the given validity state and leaves
        /// DisplayDataTappedCommand unset.
        /// </summary>
        private void AddErrorStateElements(CardDisplayData displayData, TravelProduct travelProduct, PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator)
        {
            displayData.Elements.TryAddRange(_errorStateElementsMapper.GetElements(travelProduct, policyValidityState, commandCreator));
        }
    }
}
