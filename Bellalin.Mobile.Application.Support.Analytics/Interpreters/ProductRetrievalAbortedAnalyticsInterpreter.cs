/*
 * Reports an aborted product retrieval as a policy-retrieval-failed tag carrying the product's
 * name, type, subtype and code. The product is found by loading the customer from the repository
 * and looking up the event's secure policy number. CanInterpretEvent uses this lookup to reject an
 * empty number or an unknown product, and InterpretEvent repeats it to read the fields.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using System.Collections.Generic;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public sealed class ProductRetrievalAbortedAnalyticsInterpreter : BaseAnalyticsInterpreter<ProductRetrievalAbortedEvent>
    {
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public ProductRetrievalAbortedAnalyticsInterpreter(IBasicRepository<Customer> customerRepository, AnalyticsConfiguration analyticsConfiguration)
        {
            _customerRepository = customerRepository;
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// The order of the &amp;&amp; matters: the repository is queried only when the secure
        /// policy number is non-empty.
        /// </summary>
        protected override bool CanInterpretEvent(ProductRetrievalAbortedEvent productRetrievalAbortedEvent) => productRetrievalAbortedEvent.SecurePolicyNumber.IsNotNullOrEmpty() && GetProduct(productRetrievalAbortedEvent.SecurePolicyNumber) != null;

        protected override AnalyticsTag InterpretEvent(ProductRetrievalAbortedEvent toInterpret)
        {
            //if the product is null and it has just got to know it, we are not interested in this anymore
            var product = GetProduct(toInterpret.SecurePolicyNumber);
            // product is dereferenced without a null check, so this relies on CanInterpretEvent
            // having returned true for the same event.
            return new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.PolicyRetrievalFailedTagName}",
                Context = new Dictionary<string, object>()
                {
                    [ContextKeys.ProductNameKey] = product.DisplayName,
                    [ContextKeys.ProductTypeKey] = product.ProductType,
										[ContextKeys.ProductSubTypeKey] = product.ProductSubType,
                    [ContextKeys.ProductCodeKey] = product.ProductCode
                }
            };
        }

        private Product GetProduct(string securePolicyNumber)
        {
            // Blocks synchronously on the repository task. GetAwaiter().GetResult() rethrows any
            // failure as the original exception, not an AggregateException.
            var customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();
            return customer.GetProductSecure(securePolicyNumber);
        }
    }
}
