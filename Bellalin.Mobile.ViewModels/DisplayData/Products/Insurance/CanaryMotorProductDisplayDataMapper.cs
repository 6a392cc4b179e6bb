/*
 * Builds the dashboard card for a motor product: it checks the input is a MotorProduct, then
 * stacks a title element, a vertical group with policy number and registration, a timeline when
 * both cover dates are known, a divider and a View details call to action. The card's Tag and
 * ContentDescription both come from SecurePolicyNumber, and its Tier comes from the shared
 * priority calculator.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    /// <summary>
    /// Mobile app compatible motor product display data mapper
    /// A Mobile app compatible motor product is one that meets one of the following conditions:
    ///     1. Migrated
    ///     2. Canary
    ///     3. Smart policy
    /// </summary>
    public class CanaryMotorProductDisplayDataMapper : IProductDisplayDataMapper
    {
        /// <summary>
        /// Collaborators are injected once and only read afterwards; the command creator factory is
        /// asked for the CanaryMotor creator each time a call to action is built.
        /// </summary>
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly ITitleImageElementMapper _titleElementMapper;
        private readonly ITimelineElementMapper _timelineElementMapper;
        private readonly IInsuranceProductPriorityCalculator _priorityCalculator;

        public CanaryMotorProductDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            ITitleImageElementMapper titleElementMapper,
            ITimelineElementMapper timelineElementMapper,
            IInsuranceProductPriorityCalculator priorityCalculator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _titleElementMapper = titleElementMapper;
            _timelineElementMapper = timelineElementMapper;
            _priorityCalculator = priorityCalculator;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));

            // Throws unless product is a MotorProduct; on success motorProduct is the same object
            // typed as MotorProduct, which the later steps need for the dates and insured
            // vehicles.
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(MotorProduct), out MotorProduct motorProduct);

            // Element order here is the on-screen order: title, policy data, optional timeline,
            // divider, call to action.
            var elements = new List<ElementViewModel> {_titleElementMapper.GetTitleElement(product)};
            elements.Add(GetPolicyDataElements(motorProduct));
            // The timeline needs both ends of the cover period, so a product missing either date
            // simply has no timeline element.
            if (motorProduct.StartDate.HasValue && motorProduct.LastDateOfCover.HasValue)
            {
                elements.Add(_timelineElementMapper.GetTimelineElement(motorProduct.StartDate.Value,
                    motorProduct.LastDateOfCover.Value));
            }
            elements.Add(new ElementDividerViewModel());
            elements.Add(GetCallToActionElement(product));

            return new CardDisplayData
            {
                Tag = motorProduct.SecurePolicyNumber,
                Tier = _priorityCalculator.GetPriority(motorProduct),
                Elements = elements,
                ContentDescription = $"DisplayData {motorProduct.SecurePolicyNumber}"
            };
        }

        private ElementViewModel GetPolicyDataElements(MotorProduct product)
        {
            // A registration is shown only when InsuredVehicles holds exactly one vehicle and
            // TrySingle finds one whose registration is not null or whitespace; a null list, zero
            // or two vehicles, or a blank registration all give ValueUnavailable.
            String registration = product.InsuredVehicles?.Count == 1
                && product.InsuredVehicles.TrySingle(out var insuredVehicle, v => v.Registration.IsNotNullOrWhitespace())
                    ? insuredVehicle.Registration
                    : ProductDisplayDataStrings.ValueUnavailable;

            var elements = new List<ElementViewModel>
            {
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber,
                    product.PolicyNumber, false),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleRegistrationNumber,
                    registration, false)
            };

            return new ElementCardGroupViewModel(elements, GroupLayoutDirection.Vertically);
        }

        private ElementViewModel GetCallToActionElement(Product product)
        {
            // The button is labelled View details, but its command comes from
            // CreateWebManagementCommand keyed by PolicyNumber rather than from
            // CreateViewDetailsCommand, which the other mappers use.
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.CanaryMotor);
            var tappedCommand = commandCreator.CreateWebManagementCommand(product.PolicyNumber);

            return new ElementCardCallToActionViewModel(
                new Tuple<string, IAsyncCommand>(
                    ProductDisplayDataStrings.ButtonViewDetails,
                    tappedCommand),
                true);
        }
    }
}
