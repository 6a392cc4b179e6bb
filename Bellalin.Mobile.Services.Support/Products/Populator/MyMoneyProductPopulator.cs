/*
 * Fills a MyMoneyProduct from its JSON object. The general product populator sets the shared
 * fields, then the start and retirement dates are read from keys named after their properties.
 */
using System;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class MyMoneyProductPopulator : IProductPopulator<MyMoneyProduct>
    {
        private readonly IProductPopulator<Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public MyMoneyProductPopulator(IProductPopulator<Product> productPopulator, IJsonTokenConverter jsonTokenConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(MyMoneyProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            _productPopulator.Populate(product, jsonObject);

            // The default of DateTime? is null, so a missing, null or unreadable date leaves the
            // property null rather than a minimum date.
            product.StartDate = _jsonTokenConverter.Convert<DateTime?>(jsonObject[nameof(MyMoneyProduct.StartDate)]);
            product.RetirementDateNpr = _jsonTokenConverter.Convert<DateTime?>(jsonObject[nameof(MyMoneyProduct.RetirementDateNpr)]);
        }
    }
}
