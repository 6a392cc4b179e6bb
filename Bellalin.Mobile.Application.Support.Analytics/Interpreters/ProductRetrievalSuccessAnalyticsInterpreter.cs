/*
 * Reports a successful product retrieval as a policy-success tag whose context holds the product
 * type, lower-cased and formatted with PolicySuccessFormat. Only the event product's secure policy
 * number is used. The type itself comes from the customer's stored product, which GetProductType
 * finds through the repository.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class ProductRetrievalSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<ProductRetrievalSuccessEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;
        private readonly IBasicRepository<Customer> _customerRepository;

        public ProductRetrievalSuccessAnalyticsInterpreter(IBasicRepository<Customer> customerRepository, AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
            _customerRepository = customerRepository;
        }

        /// <summary>
        /// The checks run left to right, so a null Product or an empty secure policy number stops
        /// evaluation before the repository is queried. The event passes only if the stored product
        /// exists and has a non-empty type.
        /// </summary>
        protected override bool
            CanInterpretEvent(ProductRetrievalSuccessEvent productRetrievalSuccessEvent) =>
            productRetrievalSuccessEvent.Product != null &&
            productRetrievalSuccessEvent.Product.SecurePolicyNumber.IsNotNullOrEmpty() &&
            GetProductType(productRetrievalSuccessEvent.Product.SecurePolicyNumber).IsNotNullOrEmpty();

        /// <summary>
        /// Repeats the repository lookup instead of reusing the one from CanInterpretEvent. The
        /// context value has no BaseTag prefix.
        /// </summary>
        protected override AnalyticsTag
            InterpretEvent(ProductRetrievalSuccessEvent toInterpret) =>
            new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.PolicySuccessTagName}",
                Context = new Dictionary<string, object>()
                {
                    [ContextKeys.PolicySuccessKey] = string.Format(ServiceTags.PolicySuccessFormat, GetProductType(toInterpret.Product.SecurePolicyNumber))
                }
            };

        private string GetProductType(string securePolicyNumber)
        {
            Customer customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();
            Product product = customer.GetProductSecure(securePolicyNumber);
            return product?.ProductType.ToLower();
        }
    }
}
