/*
 * Builds the dashboard card for a legacy MyMoney product. GetDisplayData accepts only a non-null
 * MyMoneyProduct, gets the MyMoneyLegacy command creator and starts a card keyed by the secure
 * policy number, with a tier from the priority calculator. It then branches on the validator's
 * data state. With sufficient data, the card's elements are replaced by an optional employer
 * branding header, a title, policy details and a View details button wired to a web management
 * command. With insufficient data, error elements are appended, and while loading only the flag is
 * set. This mapper never sets a tap command on the card itself.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Date;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement
{
    public class MyMoneyLegacyProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<MyMoneyProduct> _productDataValidator;
        private readonly IPensionProductPriorityCalculator _pensionProductPriorityCalculator;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        /// <summary>
        /// Supplies the header branding element, which is added only when the product has an
        /// employer name.
        /// </summary>
        private readonly IBrandingElementMapper _brandingElementMapper;

        public MyMoneyLegacyProductDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<MyMoneyProduct> productDataValidator,
            IPensionProductPriorityCalculator pensionProductPriorityCalculator,
            IErrorStateElementsMapper errorStateElementsMapper,
            ITitleImageElementMapper titleImageElementMapper,
            IBrandingElementMapper brandingElementMapper)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _pensionProductPriorityCalculator = pensionProductPriorityCalculator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _titleImageElementMapper = titleImageElementMapper;
            _brandingElementMapper = brandingElementMapper;
        }

        /// <inheritdoc />
        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));
            // The typed product comes back through the out variable myMoneyProduct, and everything
            // after this point reads that value.
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(MyMoneyProduct), out MyMoneyProduct myMoneyProduct);

            IDisplayDataCommandCreator commandCreator =
                _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.MyMoneyLegacy);

            // Elements starts as an empty list so that the insufficient branch can append to it.
            // The sufficient branch swaps in a new list instead.
            var cardDisplayData = new CardDisplayData
            {
                Tag = myMoneyProduct.SecurePolicyNumber,
                Tier = _pensionProductPriorityCalculator.GetPriority(myMoneyProduct),
                Elements = new List<Presentation.Elements.ElementViewModel>(),
                ContentDescription = $"DisplayData {myMoneyProduct.SecurePolicyNumber}"
            };

            ProductDataState dataState = _productDataValidator.GetDataState(myMoneyProduct);

            // Any state other than the three listed leaves the card with no elements and IsLoading
            // false.
            switch (dataState)
            {
                case ProductDataState.Sufficient:
                    AddSufficientDataElements(cardDisplayData, myMoneyProduct, commandCreator);
                    break;
                case ProductDataState.Insufficient:
                    AddErrorStateElements(cardDisplayData, myMoneyProduct, commandCreator);
                    break;
                case ProductDataState.Loading:
                    cardDisplayData.IsLoading = true;
                    break;
            }

            return cardDisplayData;
        }

        /// <summary>
        /// Builds the full element list in display order and assigns it to the card. This discards
        /// the empty starting list rather than appending to it.
        /// </summary>
        private void AddSufficientDataElements(
            CardDisplayData displayData,
            MyMoneyProduct product,
            IDisplayDataCommandCreator commandCreator)
        {
            // Both dates go through the same product date converter, so the start date and
            // retirement date share one format.
            var startDateString =
                DateTimeValueConverter.GetProductFormattedDate(product.StartDate);

            var retirementDateString =
                DateTimeValueConverter.GetProductFormattedDate(product.RetirementDateNpr);

            // The button command is keyed by the plain policy number, while the card's Tag uses
            // the secure policy number.
            IAsyncCommand command = commandCreator.CreateWebManagementCommand(product.PolicyNumber);

            var displayDataElements = new List<Presentation.Elements.ElementViewModel>();

            // Branding is added before anything else only when EmployerName has content, so when
            // present it is the first element. With a null or empty name, the title element comes
            // first.
            if (product.EmployerName.IsNotNullOrEmpty())
            {
                displayDataElements.Add(_brandingElementMapper.GetHeaderBranding());
            }

            // After the optional header come the title element, a vertical group with the policy
            // number, start date and retirement date, a divider, and a View details call to action
            // that is always enabled.
            displayDataElements.AddRange(new List<Presentation.Elements.ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(product),

                new Presentation.Elements.Cards.ElementCardGroupViewModel(
                    new List<Presentation.Elements.ElementViewModel>
                    {
                        new Presentation.Elements.Cards.ElementCardTitleValueViewModel(
                            ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                        new Presentation.Elements.Cards.ElementCardTitleValueViewModel(
                            ProductDisplayDataStrings.TitleStartDate, startDateString),
                        new Presentation.Elements.Cards.ElementCardTitleValueViewModel(
                            ProductDisplayDataStrings.TitleRetirementDate, retirementDateString, true),
                
                    },
                    Presentation.Elements.Cards.GroupLayoutDirection.Vertical),

                new Presentation.Elements.ElementDividerViewModel(),

                new Presentation.Elements.Cards.ElementCardCallToActionViewModel(
                    new System.Tuple<string, IAsyncCommand>(
                        ProductDisplayDataStrings.ButtonViewDetails, command), true)
            });

            displayData.Elements = displayDataElements;
        }

        /// <summary>
        /// Appends whatever the error mapper returns to the card's existing list through
        /// TryAddRange. The MyMoneyLegacy command creator is passed on so that any error actions
        /// use those commands.
        /// </summary>
        private void AddErrorStateElements(
            CardDisplayData displayData,
            MyMoneyProduct myMoneyProduct,
            IDisplayDataCommandCreator commandCreator)
        {
            displayData.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(myMoneyProduct, commandCreator));
        }


    }
}
