/*
 * Maps a critical illness protection product onto card display data. GetDisplayData guards and
 * casts the incoming product and fills the card fields that do not depend on data quality. It then
 * asks the validator whether the product's data is sufficient, insufficient or still loading, and
 * populates the card to match. Both populated states start with the title element and end with a
 * divider and a view-details button bound to the web management command. Between them, the
 * sufficient state puts the shared life-product details, and the insufficient state puts a policy
 * number row and an API error message.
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
    public class AlpsCriticalIllnessProductDisplayDataMapper : IProductDisplayDataMapper
    {
        /// <summary>
        /// The collaborators are injected once and held read-only. The class keeps no other state,
        /// so one instance can map many products in turn.
        /// </summary>
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<ProtectionProduct> _productDataValidator;
        private readonly IInsuranceProductPriorityCalculator _insuranceProductPriorityCalculator;
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        private readonly ILifeProductSufficientStatePopulator _lifeProductSufficientStatePopulator;

        public AlpsCriticalIllnessProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<ProtectionProduct> productDataValidator,
            IInsuranceProductPriorityCalculator insuranceProductPriorityCalculator,
            ITitleImageElementMapper titleImageElementMapper,
            ILifeProductSufficientStatePopulator lifeProductSufficientStatePopulator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _insuranceProductPriorityCalculator = insuranceProductPriorityCalculator;
            _titleImageElementMapper = titleImageElementMapper;
            _lifeProductSufficientStatePopulator = lifeProductSufficientStatePopulator;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            // Both guards run before any property is read. The second one also supplies the typed
            // ProtectionProduct that the rest of the method uses.
            Throw.IfNull(product, nameof(product));
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(ProtectionProduct), out ProtectionProduct protectionProduct);

            // Tag, Tier and ContentDescription are set before the data state is known, so even a
            // loading card carries them. Tag and ContentDescription use SecurePolicyNumber, while
            // the commands below use PolicyNumber.
            var displayData = new CardDisplayData
            {
                Tag = protectionProduct.SecurePolicyNumber,
                Tier = _insuranceProductPriorityCalculator.GetPriority(protectionProduct),
                Elements = new List<ElementViewModel>(),
                ContentDescription = "DisplayData " + protectionProduct.SecurePolicyNumber
            };

            // Commands for every populated state come from the creator obtained for the critical
            // illness display type.
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.AlpsQuoteMeHappyCriticalIllness);

            var dataState = _productDataValidator.GetDataState(protectionProduct);
            // There is no default case. A state outside these three leaves Elements empty and
            // IsLoading untouched. Loading adds no elements and only sets the flag.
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
        /// Order matters because elements are only appended. The title goes first, then whatever
        /// the shared populator adds, then the divider and the button last.
        /// </summary>
        private void PopulateSufficientDisplayData(CardDisplayData displayData, ProtectionProduct protectionProduct, IDisplayDataCommandCreator commandCreator)
        {
            displayData.Elements.Add(_titleImageElementMapper.GetTitleElement(protectionProduct));
            _lifeProductSufficientStatePopulator.PopulateDisplayData(displayData, protectionProduct);

            var managePolicyCommand = commandCreator.CreateWebManagementCommand(protectionProduct.PolicyNumber);


            // The button spans the card horizontally and opens web policy management for this
            // policy number.
            var viewDetailsAction = new ElementCardCallToActionViewModel(new Tuple<string, Application.Support.Async.Command.IAsyncCommand>(ProductDisplayDataStrings.ButtonViewDetails, managePolicyCommand), isSpannedHorizontally: true);

            displayData.Elements.Add(new ElementDividerViewModel());
            displayData.Elements.Add(viewDetailsAction);
        }

        /// <summary>
        /// This is built only from what the product itself carries, the policy number and a fixed
        /// API error text. The same web management button as the sufficient state is kept.
        /// </summary>
        private void PopulateInsufficientDisplayData(CardDisplayData displayData, ProtectionProduct protectionProduct, IDisplayDataCommandCreator commandCreator)
        {
            displayData.Elements.Add(_titleImageElementMapper.GetTitleElement(protectionProduct));
            displayData.Elements.Add(new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, protectionProduct.PolicyNumber));
            displayData.Elements.Add(new ElementTextViewModel(ProductDisplayDataStrings.MessageApiError));

            var managePolicyCommand = commandCreator.CreateWebManagementCommand(protectionProduct.PolicyNumber);

            var viewDetailsAction = new ElementCardCallToActionViewModel(new Tuple<string, Application.Support.Async.Command.IAsyncCommand>(ProductDisplayDataStrings.ButtonViewDetails, managePolicyCommand), isSpannedHorizontally: true);

            displayData.Elements.Add(new ElementDividerViewModel());
            displayData.Elements.Add(viewDetailsAction);
        }
    }
}
