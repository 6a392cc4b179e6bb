/*
 * Maps an AlpsQuoteMeHappyLife protection product onto card display data. Unlike the other mappers
 * here, it puts the grouped title element in the initial Elements list, so the title appears
 * whatever the data state, including while loading. The validator's state then decides what
 * follows the title: either the shared life details, or a policy number row with an API error
 * message. Each of these is closed by a divider and a view-details button bound to the web
 * management command.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class AlpsQuoteMeHappyLifeProductDisplayDataMapper : IProductDisplayDataMapper
    {
        /// <summary>
        /// The collaborators are injected read-only. There is no error-state mapper here, because
        /// the insufficient elements are built inline.
        /// </summary>
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<ProtectionProduct> _productDataValidator;
        private readonly ILifeProductSufficientStatePopulator _lifeProductSufficientStatePopulator;
        private readonly IInsuranceProductPriorityCalculator _insuranceProductPriorityCalculator;
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        public AlpsQuoteMeHappyLifeProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory,
           IProductDataValidator<ProtectionProduct> productDataValidator,
           ILifeProductSufficientStatePopulator lifeProductSufficientStatePopulator,
           IInsuranceProductPriorityCalculator insuranceProductPriorityCalculator,
           ITitleImageElementMapper titleImageElementMapper)
        {

            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _lifeProductSufficientStatePopulator = lifeProductSufficientStatePopulator;
            _insuranceProductPriorityCalculator = insuranceProductPriorityCalculator;
            _titleImageElementMapper = titleImageElementMapper;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            // Both guards run first. The second one provides the typed ProtectionProduct used for
            // every field below.
            Throw.IfNull(product, nameof(product));
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(ProtectionProduct), out ProtectionProduct protectionProduct);

            // The title group is seeded here rather than in the populate methods, so every branch,
            // and a state outside the switch, starts from this one-element list and appends after
            // it.
            var displayData = new CardDisplayData
            {
                Tag = protectionProduct.SecurePolicyNumber,
                Tier = _insuranceProductPriorityCalculator.GetPriority(protectionProduct),
                Elements = new List<ElementViewModel>
                {
                    new ElementCardGroupViewModel(new []
                    {
                     _titleImageElementMapper.GetTitleElement(protectionProduct)
                    },GroupLayoutDirection.Horizontal)
                },
                ContentDescription = "DisplayData " + protectionProduct.SecurePolicyNumber
            };
            // The creator for the AlpsQuoteMeHappyLife display type supplies the web management
            // command in both populated states.
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.AlpsQuoteMeHappyLife);

            var dataState = _productDataValidator.GetDataState(protectionProduct);
            // There is no default branch. A loading card keeps the seeded title group and only
            // gains IsLoading, while any unlisted state returns just the title group.
            switch (dataState)
            {
                case ProductDataState.Sufficient:
                    PopulateSufficientDisplayData(displayData, protectionProduct, commandCreator);
                    break;
                case ProductDataState.Insufficient:
                    PopulateInsufficientDisplayData(displayData, protectionProduct, commandCreator);
                    break;
                case ProductDataState.Loading:
                    displayData.IsLoading = true;
                    break;
            }

            return displayData;
        }

        /// <summary>
        /// This appends after the seeded title: the shared details first, then the divider and the
        /// button.
        /// </summary>
        private void PopulateSufficientDisplayData(CardDisplayData displayData, ProtectionProduct protectionProduct, IDisplayDataCommandCreator commandCreator)
        {
            _lifeProductSufficientStatePopulator.PopulateDisplayData(displayData, protectionProduct);

            var managePolicyCommand = commandCreator.CreateWebManagementCommand(protectionProduct.PolicyNumber);

            // The same label and command pair is built in both populate methods, so the button
            // reads and acts alike whether or not the data was sufficient.
            var viewDetailsAction = new Tuple<string, Application.Support.Async.Command.IAsyncCommand>(ProductDisplayDataStrings.ButtonViewDetails, managePolicyCommand);

            displayData.Elements.Add(new ElementDividerViewModel());
            displayData.Elements.Add(new ElementCardCallToActionViewModel(viewDetailsAction, true));
        }

        /// <summary>
        /// The command is created before any element is added, but the elements still follow the
        /// seeded title in append order: policy number row, error text, divider, button.
        /// </summary>
        private void PopulateInsufficientDisplayData(CardDisplayData displayData, ProtectionProduct protectionProduct, IDisplayDataCommandCreator commandCreator)
        {
            var managePolicyCommand = commandCreator.CreateWebManagementCommand(protectionProduct.PolicyNumber);

            var viewDetailsAction = new Tuple<string, Application.Support.Async.Command.IAsyncCommand>(ProductDisplayDataStrings.ButtonViewDetails, managePolicyCommand);

            displayData.Elements.Add(new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, protectionProduct.PolicyNumber));
            displayData.Elements.Add(new ElementTextViewModel(ProductDisplayDataStrings.MessageApiError));
            displayData.Elements.Add(new ElementDividerViewModel());
            displayData.Elements.Add(new ElementCardCallToActionViewModel(viewDetailsAction, true));
        }
    }
}
