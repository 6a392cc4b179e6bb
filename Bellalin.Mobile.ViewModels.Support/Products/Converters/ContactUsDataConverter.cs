/*
 * Groups a customer's products into up to three titled sections for a contact-us screen:
 * insurance, retirement and investment, each holding a list of display titles. A product joins a
 * section when its ProductType is in that section's type list, and ISupportItemTitleConverter
 * turns products and accounts into titles. A subclass supplies the type lists and the section
 * titles. Both overloads put the first group account's title at the head of the investment list.
 * The overload that also takes platform accounts adds one MyMoney account title to the retirement
 * list. CreateCategories then keeps the sections in a fixed order and drops any that are empty.
 */
using System.Collections.Generic;
using System.Linq;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    /// <summary>
    /// Class ContactUsDataConverter.
    /// </summary>
    /// <seealso cref="Bellalin.Mobile.ViewModels.Support.Products.Converters.IContactUsDataConverter" />
    public abstract class ContactUsDataConverter : IContactUsDataConverter
    {
        /// <summary>
        /// Shared by every conversion, the same converter turns products, group accounts and
        /// MyMoney accounts into display strings.
        /// </summary>
        private readonly ISupportItemTitleConverter _itemTitleConverter;

        /// <summary>
        /// Each of these becomes the key of one returned pair, so a subclass decides the heading
        /// text shown for each section.
        /// </summary>
        protected abstract string InsuranceSectionTitle { get; }
        protected abstract string RetirementSectionTitle { get; }
        protected abstract string InvestmentSectionTitle { get; }

        /// <summary>
        /// A product is matched by an exact Contains on these lists. A type present in two lists
        /// puts the product in both sections, and a type in none leaves it out entirely.
        /// </summary>
        protected abstract IList<string> InsuranceProductTypes { get; }
        protected abstract IList<string> RetirementProductTypes { get; }
        protected abstract IList<string> InvestmentProductTypes { get; }


        /// <summary>
        /// Initializes a new instance of the <see cref="ContactUsDataConverter" /> class.
        /// </summary>
        /// <param name="productTitleConverter">The product title converter.</param>
        protected ContactUsDataConverter(ISupportItemTitleConverter productTitleConverter)
        {
            _itemTitleConverter = productTitleConverter;
        }

        /// <summary>
        /// Converts the specified products.
        /// </summary>
        /// <param name="products">The products.</param>
        /// <param name="groupAccounts">The group accounts.</param>
        /// <returns>IList&lt;KeyValuePair&lt;System.String, IList&lt;System.String&gt;&gt;&gt;.</returns>
        public IList<KeyValuePair<string, IList<string>>> Convert(IList<Product> products,
            IList<GroupAccount> groupAccounts)
        {
            // Null lists are rejected up front, while empty lists are accepted and simply yield
            // empty sections that CreateCategories later removes.
            Exception.Throw.IfNull(products, nameof(products));
            Exception.Throw.IfNull(groupAccounts, nameof(groupAccounts));

            // Insurance titles that come back null or empty are dropped before Distinct. The
            // retirement and investment product titles go through Distinct without that filter.
            var insuranceProducts =
                new KeyValuePair<string, IList<string>>(InsuranceSectionTitle,
                    products.Where(p => InsuranceProductTypes.Contains(p.ProductType)).Select(p => _itemTitleConverter.Convert(p))
                        .Where(s => s.IsNotNullOrEmpty()).Distinct().ToList());

            var retirementProducts =
                new KeyValuePair<string, IList<string>>(RetirementSectionTitle,
                    products.Where(p => RetirementProductTypes.Contains(p.ProductType)).Select(p => _itemTitleConverter.Convert(p)).Distinct().ToList());

            var investmentProducts = new List<string>();
            // Only the first group account contributes a title, and it is placed ahead of the
            // product titles. Distinct runs over the product titles alone, so this title is not
            // deduplicated against them.
            if (groupAccounts.Any()) { investmentProducts.Add(_itemTitleConverter.Convert(groupAccounts.First())); }

            investmentProducts.AddRange(new List<string>(products.Where(p => InvestmentProductTypes.Contains(p.ProductType)).Select(p => _itemTitleConverter.Convert(p)).Distinct().ToList()));
            var investments =
                new KeyValuePair<string, IList<string>>(InvestmentSectionTitle, investmentProducts);

            return CreateCategories(insuranceProducts, retirementProducts, investments);
        }

        public IList<KeyValuePair<string, IList<string>>> Convert(IList<Product> products, IList<GroupAccount> groupAccounts, IList<PlatformAccounts> platformAccounts)
        {
            Exception.Throw.IfNull(products, nameof(products));
            Exception.Throw.IfNull(groupAccounts, nameof(groupAccounts));
            Exception.Throw.IfNull(platformAccounts, nameof(platformAccounts));

            var insuranceProducts =
                new KeyValuePair<string, IList<string>>(InsuranceSectionTitle,
                    products.Where(p => InsuranceProductTypes.Contains(p.ProductType)).Select(p => _itemTitleConverter.Convert(p))
                        .Where(s => s.IsNotNullOrEmpty()).Distinct().ToList());

            var retirementProductsList = new List<string>();

            // Retirement titles are gathered into a mutable list so that the MyMoney account title
            // can be appended after them.
            retirementProductsList.AddRange(new List<string>(products.Where(p => RetirementProductTypes.Contains(p.ProductType)).Select(p => _itemTitleConverter.Convert(p)).Distinct().ToList()));

            var investmentProductsList = new List<string>();
            if (groupAccounts.Any()) { investmentProductsList.Add(_itemTitleConverter.Convert(groupAccounts.First())); }

            // Only the first platform account is examined, and only its first MyMoney account adds
            // a title. That title goes at the end of the retirement list, outside the Distinct
            // applied to product titles.
            if (platformAccounts.Any() && platformAccounts.FirstOrDefault().MyMoneyAccounts.Any())
            {
                retirementProductsList.Add(_itemTitleConverter.Convert(platformAccounts.FirstOrDefault().MyMoneyAccounts.First()));
            }

            investmentProductsList.AddRange(new List<string>(products.Where(p => InvestmentProductTypes.Contains(p.ProductType)).Select(p => _itemTitleConverter.Convert(p)).Distinct().ToList()));
            var investments =
                new KeyValuePair<string, IList<string>>(InvestmentSectionTitle, investmentProductsList);

            var retirementProducts =
                new KeyValuePair<string, IList<string>>(RetirementSectionTitle, retirementProductsList);

            return CreateCategories(insuranceProducts, retirementProducts, investments);
        }


        /// <summary>
        /// Returns the sections in the order insurance, retirement, investment, leaving out any
        /// whose list is empty. For example, with only retirement products and no group or platform
        /// accounts, the result is a single pair holding the retirement section.
        /// </summary>
        private static List<KeyValuePair<string, IList<string>>> CreateCategories(KeyValuePair<string, IList<string>> insurance, KeyValuePair<string, IList<string>> retirement, KeyValuePair<string, IList<string>> investments)
        {
            var categories = new List<KeyValuePair<string, IList<string>>>();

            if (insurance.Value.Any())
            {
                categories.Add(insurance);
            }
            if (retirement.Value.Any())
            {
                categories.Add(retirement);
            }

            if (investments.Value.Any())
            {
                categories.Add(investments);
            }

            return categories;
        }
    }
}
