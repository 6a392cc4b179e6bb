/*
 * Builds a dictionary of analytics attributes from the stored customer record. GetContext returns
 * an empty dictionary when no customer is stored. Otherwise it loads the customer once and passes
 * the same dictionary through a series of helpers, and each helper adds at most one key. Age, date
 * of birth, gender, postcode and party id are added only when present. Policy counts, policy
 * states and registration status come from the product list, and the scheme summary comes from the
 * customer's workplace list. Every helper uses Add, so a key already in the dictionary would
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics.Context;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Application.Support.Analytics.Context
{
    public class CustomerInfoAnalyticsContextProvider : IAnalyticsContextProvider
    {
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly IAgeCalculator _ageCalculator;

        public CustomerInfoAnalyticsContextProvider(IBasicRepository<Customer> customerRepository, IDateTimeProvider dateTimeProvider, IAgeCalculator ageCalculator)
        {
            _customerRepository = customerRepository;
            _dateTimeProvider = dateTimeProvider;
            _ageCalculator = ageCalculator;
        }

        public async Task<IDictionary<string, object>> GetContext()
        {
            var context = new Dictionary<string, object>();

            if (!await _customerRepository.DoesExist<Customer>())
                return context;

            var customer = await _customerRepository.Get<Customer>();
            AddCustomerAgeToContext(context, customer);
            AddCustomerDateOfBirthToContext(context, customer);
            AddCustomerGenderToContext(context, customer);
            AddCustomerPostCodeToContext(context, customer);
            AddCustomerIdToContext(context, customer);
            AddNumberOfPoliciesToContext(context, customer);
            AddNumberOfPolicyTypesToContext(context, customer);
            AddPolicyTypesAndStateToContext(context, customer);
            AddWorkplaceArrangementsAndServiceLevelsToContext(context, customer);
            AddRegistrationStatusToContext(context, customer);

            return context;
        }

        private void AddRegistrationStatusToContext(IDictionary<string, object> context, Customer customer)
        {
            // If any product carries a workplace, the guest flag decides between guest and full
            // registration. Without one, having any product means full registration and having
            // none means guest. Example: two products with no workplace give FullRegistration.
            var userAccountTypes = customer.Products.Any(prd => prd.Workplace != null)
                ? customer.Flags != null && customer.Flags.IsGuest
                    ? ContextKeys.GuestRegistration
                    : ContextKeys.FullRegistration
                : customer.Products.Any()
                    ? ContextKeys.FullRegistration
                    : ContextKeys.GuestRegistration;

            // Dpa2 and Dpa1 map to their own keys, and any other level maps to UnknownDpa.
            var dpaStatus = customer.CustomerDpaLevel == DpaLevel.Dpa2
                ? ContextKeys.Dpa2
                : customer.CustomerDpaLevel == DpaLevel.Dpa1
                    ? ContextKeys.Dpa1
                    : ContextKeys.UnknownDpa;

            // Account type and DPA status are joined by a colon into one value under RegStatusKey.
            var registrationTag = $"{userAccountTypes}:{dpaStatus}";
            context.Add(ContextKeys.RegStatusKey, registrationTag);
        }

        private void AddCustomerAgeToContext(IDictionary<string, object> context, Customer customer)
        {
            if (customer.Profile?.DateOfBirth != null)
            {
                // The time part is dropped so that the age is measured against today's UTC
                // calendar date.
                var utcDateTimeNowToDate = _dateTimeProvider.CurrentDateTimeUtc().Date;
                var customerAgeInYears = _ageCalculator.Calculate(customer.Profile.DateOfBirth.Value, utcDateTimeNowToDate);
                context.Add(ContextKeys.CustomerAgeKey, customerAgeInYears);
            }
        }

        private void AddCustomerDateOfBirthToContext(IDictionary<string, object> context, Customer customer)
        {
            if (customer.Profile?.DateOfBirth != null)
            {
                // Only month and year are written; a birth date in March 1980 gives "03-1980".
                var profileDateOfBirth = customer.Profile.DateOfBirth.Value.ToString("MM-yyyy");
                context.Add(ContextKeys.CustomerDateOfBirthKey, profileDateOfBirth);
            }
        }

        private void AddCustomerGenderToContext(IDictionary<string, object> context, Customer customer)
        {
            if (customer.Profile != null && customer.Profile.Gender != Gender.None)
            {
                // Gender.None is skipped, and any other value is written as its lower-case enum
                // name.
                context.Add(ContextKeys.CustomerGenderKey, $"{customer.Profile.Gender.ToString().ToLowerInvariant()}");
            }
        }

        private void AddCustomerPostCodeToContext(IDictionary<string, object> context, Customer customer)
        {
            if (customer.Profile?.Address != null && customer.Profile.Address.Postcode.IsNotNullOrEmpty())
            {
                var profilePostCode = customer.Profile.Address.Postcode.Trim();
                // Keeps the part before the first space of the trimmed postcode. With no space, a
                // value over 4 characters loses its last 3 characters ("AB123CD" gives "AB12"),
                // and a shorter value such as "AB1" is kept whole.
                var numberTagEnd = profilePostCode.IndexOf(" ", StringComparison.InvariantCulture);
                if (numberTagEnd == -1)
                    numberTagEnd = profilePostCode.Length > 4 ? profilePostCode.Length - 3 : profilePostCode.Length;

                context.Add(ContextKeys.CustomerPostcodeKey, $"{profilePostCode.Substring(0, numberTagEnd)}");
            }
        }

        private void AddCustomerIdToContext(IDictionary<string, object> context, Customer customer)
        {
            if (customer.PartyId.IsNotNullOrEmpty())
            {
                context.Add(ContextKeys.CustomerIdKey, $"{customer.PartyId}");
            }
        }

        private void AddNumberOfPoliciesToContext(IDictionary<string, object> context, Customer customer)
        {
            // Always added, so a customer with no products gets 0.
            context.Add(ContextKeys.NumberOfPoliciesKey, customer.Products.Count);
        }

        private void AddNumberOfPolicyTypesToContext(IDictionary<string, object> context, Customer customer)
        {
            // Product types are lower-cased before Distinct, so "ISA" and "isa" count as one type.
            context.Add(ContextKeys.NumberOfPolicyTypesKey, customer.Products.Select(p => p.ProductType.ToLower()).Distinct().ToList().Count);
        }

        private void AddPolicyTypesAndStateToContext(IDictionary<string, object> context, Customer customer)
        {
            if (customer.Products.Any())
            {
                // Builds "type:state" entries joined by the delimiter, such as
                // "type1:state1|type2:state2". The key is left out entirely when there are no
                // products.
                var policyNameStatus = string.Empty;
                foreach (var product in customer.Products)
                {
                    var productInfo = PolicyNameStatus.GetPolicyNameStatus(product);
                    // The empty-string check places the delimiter only before the second and later
                    // entries.
                    var seperator = policyNameStatus.Length == 0 ? string.Empty : AnalyticsConstants.Delimiter;
                    policyNameStatus += $"{seperator}{productInfo}";
                }

                context.Add(ContextKeys.PoliciesNameStatusKey, policyNameStatus);
            }
        }

        private void AddWorkplaceArrangementsAndServiceLevelsToContext(IDictionary<string, object> context, Customer customer)
        {
            if (customer.Workplace?.Any() == true)
            {
                // The value begins with the arrangement count and a dash; two arrangements give
                // "2-code1:tag1|code2:tag2".
                var workplaceArrangements = $"{customer.Workplace.Count}-";
                foreach (var workplace in customer.Workplace)
                {
                    var tag = WorkplaceArrangementServiceLevel.IsConfiguredArrangement(workplace) ? WorkplaceServiceLevels.Configured : WorkplaceServiceLevels.ServiceOnly;
                    // A trailing dash means no entry has been appended yet, so the first entry
                    // follows the count directly with no delimiter.
                    var seperator = workplaceArrangements[workplaceArrangements.Length - 1] == '-' ? string.Empty : AnalyticsConstants.Delimiter;
                    workplaceArrangements += $"{seperator}{workplace.ArrangementCode}:{tag}";
                }

                context.Add(ContextKeys.SchemeNamesKey, workplaceArrangements);
            }
        }
    }
}
