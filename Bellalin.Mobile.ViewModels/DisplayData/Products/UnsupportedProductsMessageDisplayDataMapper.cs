/*
 * Builds a standalone card, tied to no product, that pairs the CantSeeAPolicy prompt with the
 * GetSupportToFindPolicy text. Its single large action element shows the embedded missing-product
 * image and runs the message command from the injected creator. Unlike the product cards, it sets
 * no Tag or ContentDescription.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products
{
    public class UnsupportedProductsMessageDisplayDataMapper : IUnsupportedProductsMessageDisplayDataMapper
    {
        private readonly IUnsupportedProductsMessageCommandCreator _commandCreator;

        public UnsupportedProductsMessageDisplayDataMapper(IUnsupportedProductsMessageCommandCreator commandCreator)
        {
            _commandCreator = commandCreator;
        }

        public CardDisplayData GetDisplayData()
        {
            var cardDisplayData = new CardDisplayData
            {
                Tier = new DisplayDataPriority { Tier = 400 },
                Elements = new List<ElementViewModel>
                {
                    new ElementLargeActionViewModel(ProductDisplayDataStrings.CantSeeAPolicy,
                        ProductDisplayDataStrings.GetSupportToFindPolicy,
                        new ImageData(ImageSource.Embedded,
                            ProductIconImageNames.ImageNameMissingProduct), _commandCreator.CreateMessageCommand())
                }
            };

            return cardDisplayData;
        }
    }
}
