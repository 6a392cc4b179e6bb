/*
 * Adds analytics attributes about the policy behind the last completed navigation. GetContext
 * reads the last navigation record and finds a policy identifier in its navigation data. It then
 * looks up the matching product on the stored customer and adds policy and workplace arrangement
 * details. If the record, identifier, customer or product is missing, it returns the empty
 * dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics.Context;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Application.Support.Analytics.Context
{
    public class PolicyInfoAnalyticsContextProvider : IAnalyticsContextProvider
    {
        /// <summary>
        /// Navigation keys are lower-cased before comparison, so "PolicyNumber" and
        /// "SecurePolicyId" both match.
        /// </summary>
        private static readonly IList<string> PolicyIdentifiers = new List<string> { "policynumber", "securepolicynumber", "policyid", "securepolicyid" };

        private readonly IBasicRepository<LastCompletedNavigationRecord> _navigationRepository;
        private readonly IBasicRepository<Customer> _customerRepository;

        public PolicyInfoAnalyticsContextProvider(IBasicRepository<LastCompletedNavigationRecord> navigationRepository, IBasicRepository<Customer> customerRepository)
        {
            _navigationRepository = navigationRepository;
            _customerRepository = customerRepository;
        }

        public async Task<IDictionary<string, object>> GetContext()
        {
            var context = new Dictionary<string, object>();

            if (!await _navigationRepository.DoesExist<LastCompletedNavigationRecord>())
                return context;

            var lastCompletedNavigation = await _navigationRepository.Get<LastCompletedNavigationRecord>();
            var policyIdentifier = GetPolicyIdentifierFromNavigationData(lastCompletedNavigation.NavigationData);

            // A null or empty identifier ends the lookup with no attributes.
            if (!policyIdentifier.IsNotNullOrEmpty())
                return context;

            var policy = await GetPolicyFromIdentifier(policyIdentifier);

            if (policy == null)
                return context;

            AddPolicyInfoToContext(context, policy);
            AddWorkplaceArrangementInfoToContextData(context, policy);

            return context;
        }

        private string GetPolicyIdentifierFromNavigationData(IDictionary<string, string> navigationData)
        {
            string policyIdentifier = null;
            // With no navigation data there is nothing to search, so null is returned.
            if (navigationData == null)
                return policyIdentifier;

            policyIdentifier = ExtractPolicyIdentifierFromDictionary(navigationData);

            if (policyIdentifier == null)
            {
                // The form produced by DecodeFromDictionary is searched only when no matching key
                // holds a value in the raw data.
                var decodedNavigationData = navigationData.DecodeFromDictionary<Dictionary<string, string>>();
                policyIdentifier = ExtractPolicyIdentifierFromDictionary(decodedNavigationData);
            }

            return policyIdentifier;
        }

        private string ExtractPolicyIdentifierFromDictionary(IDictionary<string, string>  dictionary)
        {
            // When no key matches, FirstOrDefault yields a default pair whose Value is null, which
            // is what the caller tests for. When several keys match, the first in enumeration
            // order wins.
            return dictionary.FirstOrDefault(nav => PolicyIdentifiers.Contains(nav.Key.ToLowerInvariant())).Value;
        }

        private async Task<Product> GetPolicyFromIdentifier(string policyIdentifier)
        {
            Product product = null;

            if (!await _customerRepository.DoesExist<Customer>())
                return product;

            var customer = await _customerRepository.Get<Customer>();
            // The identifier is tried as a plain policy identifier first, then through the secure
            // lookup.
            product = customer.GetProduct(policyIdentifier) ?? customer.GetProductSecure(policyIdentifier);

            return product;
        }

        private void AddPolicyInfoToContext(IDictionary<string, object> context, Product policy)
        {
            context.Add(ContextKeys.PolicyIdKey, policy.PolicyNumber);
            context.Add(ContextKeys.ProductNameKey, policy.DisplayName);
            context.Add(ContextKeys.PolicyNameStatusKey, PolicyNameStatus.GetPolicyNameStatus(policy));

            // An insurance product with a start date gets its start month as "MM-yyyy". When a
            // last date of cover exists, the day span is appended, so a 365-day cover adds ":365".
            // TotalDays is a double, so differing times of day give a fractional value.
            if (policy is InsuranceProduct insuranceProduct && insuranceProduct.StartDate != null)
            {
                var policyStartExpire = $"{insuranceProduct.StartDate.Value.ToString("MM-yyyy")}";

                if (insuranceProduct.LastDateOfCover != null)
                {
                    var daysDifferenceBetweenStartAndExpiryDates = insuranceProduct.LastDateOfCover.Value.Subtract(insuranceProduct.StartDate.Value).TotalDays;
                    policyStartExpire = $"{policyStartExpire}:{daysDifferenceBetweenStartAndExpiryDates}";
                }
                context.Add(ContextKeys.PolicyStartExpireKey, policyStartExpire);
            }
            else if (policy is PensionProduct pensionProduct)
            {
                // The pension provider is added in lower case, and only when it is non-empty.
                if (pensionProduct.PensionProvider.IsNotNullOrEmpty())
                {
                    context.Add(ContextKeys.PensionProviderKey, pensionProduct.PensionProvider.ToLower());
                }
            }
        }

        private void AddWorkplaceArrangementInfoToContextData(IDictionary<string, object> context, Product policy)
        {
            // Products without a workplace add no scheme attribute; otherwise the value is
            // "arrangementCode:tag".
            if (policy.Workplace != null)
            {
                var tag = WorkplaceArrangementServiceLevel.IsConfiguredArrangement(policy.Workplace)
                    ? WorkplaceServiceLevels.Configured
                    : WorkplaceServiceLevels.ServiceOnly;

                context.Add(ContextKeys.SchemeNameKey, $"{policy.Workplace.ArrangementCode}:{tag}");
            }
        }
    }
}
