/*
 * Fills a card for a home product in an active state. It replaces the card's element list with a
 * horizontal title row showing an Active status indicator and a vertical group of policy number,
 * insured address and cover description, then sets the tapped command to view details.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products.Cards.Converters.ValueConverter;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class HomeProductActiveStateDisplayDataPopulator : IHomeProductActiveStateDisplayDataPopulator
    {
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        public HomeProductActiveStateDisplayDataPopulator(ITitleImageElementMapper titleImageElementMapper)
        {
            _titleImageElementMapper = titleImageElementMapper;
        }

        /// <summary>
        /// The address value is ValueFormatInsuredAddress filled with AddressLine1 and Postcode,
        /// and the cover value is converted from CoverType by HomeCoverValueConverter; RiskAddress
        /// is dereferenced, so it must not be null.
        /// </summary>
        public void PopulateDisplayData(CardDisplayData displayData, HomeProduct product,
            IDisplayDataCommandCreator commandCreator)
        {
            var elements = new List<ElementViewModel>
            {
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    _titleImageElementMapper.GetTitleElement(product),
                    new ElementCardStatusIndicatorViewModel(CardStatus.Active)
                }, GroupLayoutDirection.Horizontally),
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    new ElementCardTitleValueViewModel(
                        ProductDisplayDataStrings.TitlePolicyNumber,
                        product.PolicyNumber, false),
                    new ElementCardTitleValueViewModel(
                        ProductDisplayDataStrings.TitleInsuredAddress,
                        string.Format(
                            ProductDisplayDataStrings.ValueFormatInsuredAddress,
                            product.RiskAddress.AddressLine1,
                            product.RiskAddress.Postcode), false),
                    new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleCover,
                        HomeCoverValueConverter.GetCoverDescription(product.CoverType), false)
                }, GroupLayoutDirection.Vertically)
            };

            // Because Elements is replaced here, callers that add more elements must do so after
            // this method returns.
            displayData.Elements = elements;
            displayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(product);
        }
    }
}
