/*
 * Builds the title, subtitle and icon shown on product cards, choosing the content by the runtime
 * type of the product, group account or group product passed in. Display names and icons come from
 * the two injected converters, which each method calls as needed. The online motor product gets
 * its converter display name as title and its own display name as subtitle. Every other product
 * goes through a shared path that prefers the workplace organisation name as title and picks a
 * subtitle from variant checks.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;
using Bellalin.Mobile.ViewModels.Support.Products.Converters;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public class TitleImageElementMapper : ITitleImageElementMapper
    {
        private readonly IProductDisplayNameConverter _productDisplayNameConverter;
        private readonly IProductIconConverter _productIconConverter;

        public TitleImageElementMapper(IProductDisplayNameConverter productDisplayNameConverter, IProductIconConverter productIconConverter)
        {
            _productDisplayNameConverter = productDisplayNameConverter;
            _productIconConverter = productIconConverter;
        }

        public ElementCardTitleSubTitleImageViewModel GetTitleElement(Product product)
        {
            // The motor product is matched first so it gets its own title element, and the
            // BellalinOnlineMotorProduct case in the generic subtitle switch is only reached if
            // that routing changes.
            switch (product)
            {
                case BellalinOnlineMotorProduct bellalinOnlineMotorProduct:
                    return GetBellalinOnlineMotorProductTitleElement(bellalinOnlineMotorProduct);

                default:
                    return GetGenericProductTitleElement(product);
            }
        }

        public ElementCardTitleSubTitleImageViewModel GetTitleElement(GroupAccount groupAccount)
        {
            // Group accounts and group products always get an empty subtitle and the fixed
            // financial icon, whatever the underlying product; only the title comes from the
            // display name converter.
            var titleElement = new ElementCardTitleSubTitleImageViewModel(_productDisplayNameConverter.GetAccountDisplayName(groupAccount), "", ProductIconImageNames.ImageNameFinancial);
            return titleElement;
        }

        public ElementCardTitleSubTitleImageViewModel GetTitleElement(GroupProduct groupProduct)
        {
            var titleElement = new ElementCardTitleSubTitleImageViewModel(_productDisplayNameConverter.GetProductDisplayName(groupProduct), "", ProductIconImageNames.ImageNameFinancial);
            return titleElement;
        }

        private ElementCardTitleSubTitleImageViewModel GetGenericProductTitleElement(Product product)
        {
            // The workplace organisation name becomes the title only when a workplace is attached
            // and its name is non-empty; otherwise the converter's display name is used.
            var productTitle = product.Workplace != null && product.Workplace.OrganisationName.IsNotNullOrEmpty() ? product.Workplace.OrganisationName : _productDisplayNameConverter.GetProductDisplayName(product);
            string subTitle;
            // Cases are tried from top to bottom and the first match wins, so a home product that
            // is both an online and a premium Canary variant gets the online subtitle.
            switch (product)
            {
                case RenewableInsuranceProduct renewableInsuranceProduct when renewableInsuranceProduct.IsBellalinPlusVariant():
                    subTitle = ProductDisplayDataStrings.SubtitleBellalinPlus;
                    break;

                case HomeProduct homeProduct when homeProduct.IsOnlineCanaryVariant():
                    subTitle = ProductDisplayDataStrings.SubtitleCanaryOnline;
                    break;

                case HomeProduct homeProduct when homeProduct.IsPremiumCanaryVariant():
                    subTitle = ProductDisplayDataStrings.SubtitleCanaryPremium;
                    break;

                case BellalinOnlineMotorProduct _:
                    subTitle = ProductDisplayDataStrings.SubTitleBellalinOnlineMotor;
                    break;

                default:
                    subTitle = string.Empty;
                    break;
            }

            // Products with an employer name get a null icon, so their card shows no icon; only
            // products with a null or empty employer name ask the icon converter.
            var icon = product.EmployerName.IsNullOrEmpty() ? _productIconConverter.GetProductIcon(product) : null;

            return new ElementCardTitleSubTitleImageViewModel(productTitle, subTitle, icon);
        }


        private ElementCardTitleSubTitleImageViewModel GetBellalinOnlineMotorProductTitleElement(BellalinOnlineMotorProduct product)
        {
            var title = _productDisplayNameConverter.GetProductDisplayName(product);
            var subTitle = product.DisplayName;
            var icon = _productIconConverter.GetProductIcon(product);

            return new ElementCardTitleSubTitleImageViewModel(title, subTitle, icon);
        }
    }
}
