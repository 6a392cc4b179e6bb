/*
 * Turns a product, which must be a BellalinOnlineMotorProduct, into one dashboard card whose
 * content depends on how complete the product data is. GetDisplayData gets one command creator for
 * DisplayDataType.CanaryMotor and builds an empty card shell. It then branches on the validator's
 * data state: Loading only marks the card as loading, Sufficient fills in full content, and any
 * other state adds API error elements. On the Sufficient path the details toggle is read twice,
 * once for the title block and tap command and once for the divider and call to action. Elements
 * are added in this order: title, policy data, optional timeline, optional divider and call to
 * action, then banners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    /// <summary>
    /// Builds the dashboard card for a motor policy of type BellalinOnlineMotorProduct; the card
    /// content depends on the data state and on the details feature toggle.
    /// </summary>
    public class BellalinOnlineMotorProductDisplayDataMapper : IProductDisplayDataMapper
    {
        /// <summary>
        /// Passed on to the helper methods; the command creator itself is fetched per call in
        /// GetDisplayData, not stored.
        /// </summary>
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<BellalinOnlineMotorProduct> _productDataValidator;
        private readonly ITitleImageElementMapper _titleElementMapper;
        private readonly ITimelineElementMapper _timelineElementMapper;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly IInsuranceProductPriorityCalculator _insuranceProductPriorityCalculator;
        /// <summary>
        /// Read once for the title block and once for the trailing call to action, so the two parts
        /// of the card follow the same toggle value on each read.
        /// </summary>
        private readonly IBellalinOnlineMotorDetailsFeatureToggleProvider _bellalinOnlineMotorDetailsFeatureToggleProvider;
        private readonly IActiveStateBannerElementsMapper _activeStateBannerElementsMapper;

        public BellalinOnlineMotorProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory, IProductDataValidator<BellalinOnlineMotorProduct> productDataValidator,
            ITitleImageElementMapper titleElementMapper, ITimelineElementMapper timelineElementMapper,
            IErrorStateElementsMapper errorStateElementsMapper, IInsuranceProductPriorityCalculator insuranceProductPriorityCalculator,
            IBellalinOnlineMotorDetailsFeatureToggleProvider bellalinOnlineMotorDetailsFeatureToggleProvider,
            IActiveStateBannerElementsMapper activeStateBannerElementsMapper)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _timelineElementMapper = timelineElementMapper;
            _titleElementMapper = titleElementMapper;
            _productDataValidator = productDataValidator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _insuranceProductPriorityCalculator = insuranceProductPriorityCalculator;
            _bellalinOnlineMotorDetailsFeatureToggleProvider = bellalinOnlineMotorDetailsFeatureToggleProvider;
            _activeStateBannerElementsMapper = activeStateBannerElementsMapper;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            // Both guards run before any collaborator is called, and the second one yields the
            // typed motorProduct used from here on.
            Exception.Throw.IfNull(product, nameof(product));
            Exception.Throw.IfNotExpectedClassType(product, nameof(product), typeof(BellalinOnlineMotorProduct), out BellalinOnlineMotorProduct motorProduct);

            // Fetched once so that every command on this card, including tap, banner, error and
            // web management commands, comes from the same creator.
            IDisplayDataCommandCreator commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.CanaryMotor);

            // The secure policy number is used both as the tag and in the content description. For
            // example, a secure number S gives the description "DisplayData S". Elements starts
            // empty so that every later branch can append to it.
            CardDisplayData displayData = new CardDisplayData
            {
                Tag = motorProduct.SecurePolicyNumber,
                Tier = _insuranceProductPriorityCalculator.GetPriority(motorProduct),
                Elements = new List<ElementViewModel>(),
                ContentDescription = "DisplayData " + motorProduct.SecurePolicyNumber
            };

            // Loading leaves Elements empty and only sets IsLoading. Every state other than
            // Loading and Sufficient goes to the default branch and gets error elements.
            ProductDataState dataState = _productDataValidator.GetDataState(motorProduct);
            switch (dataState)
            {
                case ProductDataState.Loading:
                    displayData.IsLoading = true;
                    break;

                case ProductDataState.Sufficient:
                    CreateSufficientStateDisplayData(displayData, motorProduct, commandCreator);
                    break;

                default:
                    AddErrorStateElements(displayData, motorProduct, commandCreator);
                    break;
            }

            return displayData;
        }

        private void CreateSufficientStateDisplayData(CardDisplayData displayData, BellalinOnlineMotorProduct motorProduct, IDisplayDataCommandCreator commandCreator)
        {
            // Built before the toggle check because both branches show the same title element.
            ElementCardTitleSubTitleImageViewModel titleElement = _titleElementMapper.GetTitleElement(motorProduct);
            if (_bellalinOnlineMotorDetailsFeatureToggleProvider.BellalinOnlineMotorDetailsEnabled)
            {
                // With the toggle on, the title and an Info status indicator are stacked
                // vertically in one group. The card also gets a tap command that opens the policy
                // details.
                displayData.Elements.Add(new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    titleElement,
                    new ElementCardStatusIndicatorViewModel(CardStatus.Info)
                }, GroupLayoutDirection.Vertical));
                displayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(motorProduct);
            }
            else
            {
                // With the toggle off, the title is added on its own and DisplayDataTappedCommand
                // is left unset.
                displayData.Elements.Add(titleElement);
            }
            // Always added on this path, even when the vehicle and cover values fall back to
            // ValueUnavailable.
            displayData.Elements.Add(GetPolicyDataElements(motorProduct));
            // The timeline needs both dates; if either is missing it is left out entirely. It ends
            // one day before renewal, so a renewal on day D shows cover running up to day D minus
            // one.
            if (motorProduct.StartDate.HasValue && motorProduct.RenewalDate.HasValue)
            {
                displayData.Elements.Add(_timelineElementMapper.GetTimelineElement(motorProduct.StartDate.Value, motorProduct.RenewalDate.Value.AddDays(-1)));
            }
            // The divider and web-management call to action appear only when the toggle is off.
            // When it is on, the tap command opens the details view instead.
            if (!_bellalinOnlineMotorDetailsFeatureToggleProvider.BellalinOnlineMotorDetailsEnabled)
            {
                displayData.Elements.Add(new ElementDividerViewModel());
                displayData.Elements.Add(GetCallToActionElement(motorProduct, commandCreator));
            }

            // Banner elements are appended last, so they follow all other content on the card.
            displayData.Elements.TryAddRange(_activeStateBannerElementsMapper.GetBellalinOnlineElements(motorProduct, commandCreator));
        }

        /// <summary>
        /// Vehicle and cover are filled in only when there is exactly one vehicle. A null Vehicles
        /// list, an empty list or two or more vehicles leave both values at ValueUnavailable.
        /// </summary>
        private ElementViewModel GetPolicyDataElements(BellalinOnlineMotorProduct product)
        {
            string vehicleValueFormat = ProductDisplayDataStrings.ValueUnavailable;
            string coverType = ProductDisplayDataStrings.ValueUnavailable;
            if (product.Vehicles?.Count == 1)
            {
                BellalinOnlineVehicle vehicle = product.Vehicles.First();
                // The vehicle text needs make, model and registration all non-empty; if any is
                // missing, ValueUnavailable is kept.
                if (vehicle.Make.IsNotNullOrEmpty() && vehicle.Model.IsNotNullOrEmpty() && vehicle.Registration.IsNotNullOrEmpty())
                {
                    // The first format argument is the make and model joined by one space; the
                    // second is the registration.
                    vehicleValueFormat = string.Format(ProductDisplayDataStrings.ValueFormatSingleVehicle, $"{vehicle.Make} {vehicle.Model}", vehicle.Registration);
                }
                // Taken from the single vehicle without the non-empty check, so a missing cover
                // type name is passed through as it is.
                coverType = vehicle.CoverTypeName;
            }
            List<ElementViewModel> viewModels = new List<ElementViewModel>
            {
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleVehicles, vehicleValueFormat),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleCover, coverType)
            };
            // The policy number, vehicle and cover title/value pairs are laid out side by side in
            // one horizontal group.
            return new ElementCardGroupViewModel(viewModels, GroupLayoutDirection.Horizontal);
        }

        private ElementViewModel GetCallToActionElement(Product product, IDisplayDataCommandCreator commandCreator)
        {
            // Uses the plain PolicyNumber, not the SecurePolicyNumber that serves as the card tag.
            IAsyncCommand command = commandCreator.CreateWebManagementCommand(product.PolicyNumber);
            return new ElementCardLabelCallToActionViewModel(ProductDisplayDataStrings.LabelViewDetails,
                new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonViewDetails, command));
        }

        private void AddErrorStateElements(CardDisplayData displayData, BellalinOnlineMotorProduct motorProduct, IDisplayDataCommandCreator commandCreator)
        {
            // Error elements come from the same command creator as the rest of the card.
            displayData.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(motorProduct, commandCreator, true));
        }
    }
}
