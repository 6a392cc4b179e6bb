/*
 * Maps a life protection product onto card display data, in the same sequence as the other
 * insurance mappers. It guards and casts the product; sets the tag, priority tier and content
 * description; gets a command creator for the AlpsLife display type; then branches on the
 * validator's data state. The sufficient state gets a horizontal group holding the title, the
 * shared life details, and a two-button bar for viewing details online and calling. The
 * insufficient state is handed wholly to the error-state mapper. Loading only sets the flag.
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
using Bellalin.Mobile.ViewModels.Support.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class AlpsLifeProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<ProtectionProduct> _productDataValidator;
        private readonly ILifeProductSufficientStatePopulator _lifeProductSufficientStatePopulator;
        private readonly IInsuranceProductPriorityCalculator _insuranceProductPriorityCalculator;
        /// <summary>
        /// This is used only for the insufficient case, in place of the hand-built error elements
        /// that the other mappers add.
        /// </summary>
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        public AlpsLifeProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<ProtectionProduct> productDataValidator,
            ILifeProductSufficientStatePopulator lifeProductSufficientStatePopulator,
            IInsuranceProductPriorityCalculator insuranceProductPriorityCalculator,
            IErrorStateElementsMapper errorStateElementsMapper,
            ITitleImageElementMapper titleImageElementMapper)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _lifeProductSufficientStatePopulator = lifeProductSufficientStatePopulator;
            _insuranceProductPriorityCalculator = insuranceProductPriorityCalculator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _titleImageElementMapper = titleImageElementMapper;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            // Both guards run before the product is touched. The second one yields the typed
            // ProtectionProduct used below.
            Throw.IfNull(product, nameof(product));
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(ProtectionProduct), out ProtectionProduct protectionProduct);

            // The card's identity and priority are fixed up front, so they are present in every
            // branch, including loading.
            var displayData = new CardDisplayData
            {
                Tag = protectionProduct.SecurePolicyNumber,
                Tier = _insuranceProductPriorityCalculator.GetPriority(protectionProduct),
                Elements = new List<ElementViewModel>(),
                ContentDescription = "DisplayData " + protectionProduct.SecurePolicyNumber
            };
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.AlpsLife);

            var dataState = _productDataValidator.GetDataState(protectionProduct);
            // There is no default branch. Any other state returns the card with empty Elements and
            // IsLoading unset.
            switch (dataState)
            {
                case ProductDataState.Sufficient:
                    PopulateSufficientDisplayData(displayData, protectionProduct, commandCreator);
                    break;
                case ProductDataState.Insufficient:
                    // The error elements, including any buttons, are produced entirely by the
                    // error-state mapper using this card's command creator and the product.
                    displayData.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(protectionProduct, commandCreator, true));
                    break;
                case ProductDataState.Loading:
                    displayData.IsLoading = true;
                    break;
            }

            return displayData;
        }

        /// <summary>
        /// The title is wrapped in a single-item horizontal group ahead of the populator's
        /// elements. Because everything is appended, the group, the details, the divider and the
        /// button bar appear in that order.
        /// </summary>
        private void PopulateSufficientDisplayData(CardDisplayData displayData, ProtectionProduct protectionProduct, IDisplayDataCommandCreator commandCreator)
        {
            displayData.Elements.TryAddRange(new List<ElementViewModel>
            {
                new ElementCardGroupViewModel(new []
                {
                     _titleImageElementMapper.GetTitleElement(protectionProduct)
                },GroupLayoutDirection.Horizontal)
            });

            _lifeProductSufficientStatePopulator.PopulateDisplayData(displayData, protectionProduct);

            // Both commands are keyed by PolicyNumber, not by the SecurePolicyNumber used for the
            // tag.
            var managePolicyCommand = commandCreator.CreateWebManagementCommand(protectionProduct.PolicyNumber);
            // The call button targets the manage-policy phone number and also hands the policy
            // number to the command.
            var phonePolicyCommand = commandCreator.CreateCallCommand(PhoneNumber.ManagePolicy, protectionProduct.PolicyNumber);

            // The bar pairs each label with its command: view details first, then call.
            var buttonBarElement = new ElementCardButtonBarViewModel(
                new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonViewDetails, managePolicyCommand),
                new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonCall, phonePolicyCommand));

            displayData.Elements.Add(new ElementDividerViewModel());
            displayData.Elements.Add(buttonBarElement);
        }
    }
}
