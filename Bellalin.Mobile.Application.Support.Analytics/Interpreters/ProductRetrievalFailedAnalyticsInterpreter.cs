/*
 * Reports a failed product retrieval as a policy-error tag whose context holds the lower-cased
 * product type, formatted with PolicyErrorFormat. GetProductType loads the customer, finds the
 * product by secure policy number and returns its type or null. CanInterpretEvent requires both a
 * non-empty number and a non-empty type, and InterpretEvent calls the lookup again.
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
    public class ProductRetrievalFailedAnalyticsInterpreter : BaseAnalyticsInterpreter<ProductRetrievalFailedEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;
        private readonly IBasicRepository<Customer> _customerRepository;

        public ProductRetrievalFailedAnalyticsInterpreter(IBasicRepository<Customer> customerRepository, AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
            _customerRepository = customerRepository;
        }

        protected override bool
                CanInterpretEvent(ProductRetrievalFailedEvent productRetrievalFailedEvent) =>
            productRetrievalFailedEvent.SecurePolicyNumber.IsNotNullOrEmpty() && GetProductType(productRetrievalFailedEvent.SecurePolicyNumber).IsNotNullOrEmpty();

        /// <summary>
        /// Unlike the tag name, the PolicyErrorKey value is formatted from PolicyErrorFormat alone,
        /// without the BaseTag prefix.
        /// </summary>
        protected override AnalyticsTag
            InterpretEvent(ProductRetrievalFailedEvent productRetrievalFailedEvent) =>
            new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.PolicyErrorTagName}",
                Context = new Dictionary<string, object>()
                {
                    [ContextKeys.PolicyErrorKey] = string.Format(ServiceTags.PolicyErrorFormat, GetProductType(productRetrievalFailedEvent.SecurePolicyNumber))
                }
            };

        private string GetProductType(string securePolicyNumber)
        {
            // This is a synchronous wait on the repository, and it is reached from both
            // CanInterpretEvent and InterpretEvent.
            Customer customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();
            Product product = customer.GetProductSecure(securePolicyNumber);
            // Returns null when no product matches, which CanInterpretEvent's IsNotNullOrEmpty
            // check treats the same as an empty type.
            return product?.ProductType.ToLower();
        }
    }
}
