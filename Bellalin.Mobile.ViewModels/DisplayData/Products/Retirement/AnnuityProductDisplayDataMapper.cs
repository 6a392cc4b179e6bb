/*
 * Maps an AnnuityProduct to a card whose contents follow the data state reported by the injected
 * validator. GetDisplayData rejects null and non-annuity products and fetches the command creator
 * for the Annuity display type. It then does one of three things: marks the card as loading, adds
 * the policy summary with a Go online button, or adds the error elements from the error-state
 * mapper. The same command creator goes to both the summary and the error elements, so the buttons
 * in either layout act through it.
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

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement
{
    public class AnnuityProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly IProductDataValidator<AnnuityProduct> _productDataValidator;
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        public AnnuityProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IProductDataValidator<AnnuityProduct> productDataValidator,
            IErrorStateElementsMapper errorStateElementsMapper,
            ITitleImageElementMapper titleImageElementMapper)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _titleImageElementMapper = titleImageElementMapper;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));
            // Products of any other class are rejected here. The typed result, annuityProduct, is
            // used for everything below, including the tag and the validator call.
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(AnnuityProduct), out AnnuityProduct annuityProduct);

            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.Annuity);

            // Elements starts as an empty list so each switch branch can append to it; in the
            // Loading case it stays empty.
            var cardDisplayData = new CardDisplayData
            {
                Tag = annuityProduct.SecurePolicyNumber,
                Tier = new DisplayDataPriority { Tier = 500 },
                Elements = new List<ElementViewModel>(),
                ContentDescription = $"DisplayData {annuityProduct.SecurePolicyNumber}"
            };

            var productState = _productDataValidator.GetDataState(annuityProduct);

            // A state that no case handles leaves Elements empty and IsLoading unset.
            switch (productState)
            {
                case ProductDataState.Loading:

                    cardDisplayData.IsLoading = true;
                    break;

                case ProductDataState.Sufficient:

                    cardDisplayData.Elements.TryAddRange(GetSufficientDataElements(annuityProduct, commandCreator));
                    break;

                case ProductDataState.Insufficient:

                    cardDisplayData.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(annuityProduct, commandCreator));
                    break;
            }

            return cardDisplayData;
        }

        /// <summary>
        /// Returns the title, a vertical group of policy number and annual payment, a divider and
        /// an enabled Go online button that uses the policy number. A missing AnnualPayment becomes
        /// 0 through GetValueOrDefault, so it is shown as a zero currency amount instead of being
        /// hidden.
        /// </summary>
        private IList<ElementViewModel> GetSufficientDataElements(AnnuityProduct product,
            IDisplayDataCommandCreator commandCreator)
        {
            return new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(product),
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    new ElementCardTitleValueViewModel(
                        ProductDisplayDataStrings.TitlePolicyNumber,
                        product.PolicyNumber),
                    new ElementCardTitleValueViewModel(
                        ProductDisplayDataStrings.TitleAnnualPayment,
                        product.AnnualPayment.GetValueOrDefault().ToCurrencyString())
                },
                    GroupLayoutDirection.Vertical),
                new ElementDividerViewModel(),
                new ElementCardCallToActionViewModel(
                    new Tuple<string, IAsyncCommand>(
                        ProductDisplayDataStrings.ButtonGoOnline,
                        commandCreator.CreateWebManagementCommand(product.PolicyNumber)), true)
            };
        }
    }
}
