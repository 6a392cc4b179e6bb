/*
 * Builds the dashboard card for a private health insurance product. After checking the product's
 * class, GetDisplayData sets the tag, tier and accessibility description, then acts on the data
 * validator's state. Loading sets the loading flag. Sufficient data adds a title group with a
 * green status indicator and a policy number row, and makes the card tappable. Insufficient data
 * shows out-of-hours error elements when the product carries out-of-hours information, and API
 * error elements otherwise. Any other data state leaves the element list empty.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class PrivateHealthProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IProductDataValidator<PrivateHealthInsuranceProduct> _productDataValidator;
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly IInsuranceProductPriorityCalculator _productPriorityCalculator;

        public PrivateHealthProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory,
                                                     IProductDataValidator<PrivateHealthInsuranceProduct> productDataValidator,
                                                     ITitleImageElementMapper titleImageElementMapper,
                                                     IErrorStateElementsMapper errorStateElementsMapper,
                                                     IInsuranceProductPriorityCalculator productPriorityCalculator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _productDataValidator = productDataValidator;
            _titleImageElementMapper = titleImageElementMapper;
            _errorStateElementsMapper = errorStateElementsMapper;
            _productPriorityCalculator = productPriorityCalculator;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(PrivateHealthInsuranceProduct), out PrivateHealthInsuranceProduct phiProduct);

            var displayData = new CardDisplayData
                              {
                                  Tag = phiProduct.SecurePolicyNumber,
                                  Tier = _productPriorityCalculator.GetPriority(phiProduct),
                                  Elements = new List<ElementViewModel>(),
                                  ContentDescription = $"DisplayData {phiProduct.SecurePolicyNumber}"
                              };

            // The command creator is used for the tap command in the sufficient branch and is
            // passed to the API error mapper; the out-of-hours mapper does not take it.
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.Health);
            var dataState = _productDataValidator.GetDataState(phiProduct);
            // This switch has no default branch, so only the three listed states add anything
            // beyond the initial card fields.
            switch (dataState)
            {
                case ProductDataState.Loading:
                    displayData.IsLoading = true;
                    break;

                case ProductDataState.Sufficient:
                    displayData.Elements.TryAddRange(GetSufficientDataElements(phiProduct));

                    displayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(phiProduct);
                    break;

                case ProductDataState.Insufficient:
                    // OutOfHoursInfo is read from the product parameter, the same object as
                    // phiProduct, and a non-null value selects the out-of-hours error elements
                    // over the API error ones.
                    if (product.OutOfHoursInfo != null)
                    {
                        displayData.Elements.TryAddRange(_errorStateElementsMapper.GetOutOfHoursErrorElements(phiProduct));
                    }
                    else
                    {
                        displayData.Elements.TryAddRange(_errorStateElementsMapper.GetApiErrorElements(phiProduct, commandCreator));
                    }
                    break;
            }

            return displayData;
        }

        /// <summary>
        /// This method takes the base Product type because it only needs the title element and the
        /// policy number; unlike the life and motor cards, the policy number row here is built with
        /// true as its third argument.
        /// </summary>
        private IList<ElementViewModel> GetSufficientDataElements(Product product)
        {
            return new List<ElementViewModel>
                   {
                       new ElementCardGroupViewModel(new List<ElementViewModel>
                                                     {
                                                         _titleImageElementMapper.GetTitleElement(product),
                                                         new ElementCardStatusIndicatorViewModel(CardStatus.Green)
                                                     }),
                       new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber, true)
                   };
        }
    }
}
