/*
 * Copies a product's shared fields out of a JSON object onto an existing Product, changing it in
 * place. The SynchronizedItem populator runs first on the same object. Each Product property is
 * then read from the token whose key is that property's name, through the injected converter.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    /// <summary>
    /// Fills the values every product has; each JSON key is the property's name.
    /// </summary>
    public class ProductPopulator : IProductPopulator<Product>
    {
        /// <summary>
        /// Handles the SynchronizedItem part of the product. The call in Populate compiles only
        /// because a Product converts to SynchronizedItem.
        /// </summary>
        private readonly IProductPopulator<SynchronizedItem> _synchronizedItemPopulator;
        /// <summary>
        /// Does every token-to-value conversion in this class, so the rules for reading strings,
        /// enums, lists and nested objects are set by it.
        /// </summary>
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public ProductPopulator(IProductPopulator<SynchronizedItem> synchronizedItemPopulator, IJsonTokenConverter jsonTokenConverter)
        {
            _synchronizedItemPopulator = synchronizedItemPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(Product product, JObject jsonObject)
        {
            // Both arguments go through Throw.IfNull before the delegated populator or any
            // property is touched.
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            // Runs before this class's own assignments, so if the base populator sets any property
            // assigned below, the value set here replaces it.
            _synchronizedItemPopulator.Populate(product, jsonObject);

            // Keys come from nameof, so renaming a Product property changes the JSON key that is
            // read. JObject's string indexer returns null for an absent key, and that null is what
            // reaches the converter.
            product.PolicyNumber = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.PolicyNumber)]);
            product.SecurePolicyNumber = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.SecurePolicyNumber)]);
            product.SecureExternalPolicyNumber = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.SecureExternalPolicyNumber)]);
            product.SecureMemberNumber = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.SecureMemberNumber)]);
            product.InternalPolicyNumber = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.InternalPolicyNumber)]);
            product.ProductType = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.ProductType)]);
            product.DisplayName = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.DisplayName)]);
            product.ProductCode = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.ProductCode)]);
            product.Scheme = _jsonTokenConverter.Convert<Scheme>(jsonObject[nameof(Product.Scheme)]);
            product.SchemeVariant = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.SchemeVariant)]);
            product.EmployerName = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.EmployerName)]);
            product.ProductSubType = _jsonTokenConverter.Convert<string>(jsonObject[nameof(Product.ProductSubType)]);
            // The two-argument overload passes a default alongside the token: DpaLevel.Unknown
            // here, and an empty list for SupportChannels. When that default is used is up to the
            // converter.
            product.RequiredDpaLevel = _jsonTokenConverter.Convert(jsonObject[nameof(Product.RequiredDpaLevel)], DpaLevel.Unknown);
            // A new list is built on every call, so two products never share the same default list
            // instance.
            product.SupportChannels = _jsonTokenConverter.Convert<IList<SupportChannelType>>(jsonObject[nameof(Product.SupportChannels)], new List<SupportChannelType>());
            product.Workplace = _jsonTokenConverter.Convert<Workplace>(jsonObject[nameof(Product.Workplace)]);
            product.OutOfHoursInfo = _jsonTokenConverter.Convert<OutOfHoursInfo>(jsonObject[nameof(Product.OutOfHoursInfo)]);
        }
    }
}
