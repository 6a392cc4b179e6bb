/*
 * Looks up the support phone number and support times for one of the stored customer's policies.
 * GetPolicySupportDetails reads the customer, finds the product by policy number and picks the
 * identifier to send. That is the product's secure policy number or, for a MyMoney pension, the
 * secure account number of the matching platform account. PolicySupportDetails then calls the
 * policy support service. It wraps the outcome in a Result holding either a PolicySupportResult or
 * a domain error mapped from the service error.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Customer.PolicySupport;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Support
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    public class PolicySupportBehavior : IPolicySupportBehavior
    {
        private readonly IPolicySupportService _policySupportService;
        private readonly IServiceToDomainErrorMapper _serviceErrorMapper;
        private readonly IBasicRepository<Customer> _customerRepository;

        public PolicySupportBehavior(IPolicySupportService policySupportService,
            IServiceToDomainErrorMapper serviceErrorMapper,
            IBasicRepository<Customer> customerRepository
            )
        {
            _policySupportService = policySupportService;
            _serviceErrorMapper = serviceErrorMapper;
            _customerRepository = customerRepository;
        }

        public async Task<Result<PolicySupportResult>> GetPolicySupportDetails(string policyNumber,
            CancellationToken cancellationToken)
        {
            // Precondition: the repository must hold a customer, since the result is used without
            // a null check.
            var customer = await _customerRepository.Get<Customer>();
            var product = customer.GetProduct(policyNumber);
            // If no product matches, both the identifier and the product code stay null and are
            // still passed to the service.
            var policyIdentifier = product?.SecurePolicyNumber;
            // MyMoney pensions are identified by their platform account instead. If no account
            // matches, the identifier becomes null even though the product had a secure number.
            if (product is PensionProduct pensionProduct && pensionProduct.IsPensionWithProvider("MyMoney"))
            {
                var platformAccount = customer.GetMyMoneyAccount(policyNumber);
                policyIdentifier = platformAccount?.SecureAccountNumber;
            }
            return await PolicySupportDetails(policyIdentifier, product?.ProductCode, cancellationToken);
        }

        private async Task<Result<PolicySupportResult>> PolicySupportDetails(string policyNumber, string productCode, CancellationToken cancellationToken)
        {
            var serviceResult = await _policySupportService.GetPolicySupportAsync(policyNumber, productCode, cancellationToken);

            Result<PolicySupportResult> behaviorResult;

            // Success is decided by ResultData being non-null, not by Error being null. A response
            // with neither data nor error reaches the mapper with a null error.
            if (serviceResult.ResultData != null)
            {
                var policySupportResult =
                    new PolicySupportResult(serviceResult.ResultData.PhoneNumber, serviceResult.ResultData.SupportTimes);
                behaviorResult = new Result<PolicySupportResult>(policySupportResult);
            }
            else
            {
                var behaviorError =
                    _serviceErrorMapper.MapServiceError(serviceResult.Error);
                behaviorResult = new Result<PolicySupportResult>(behaviorError);
            }

            return behaviorResult;
        }
    }

    public class PolicySupportResult
    {
        public string PhoneNumber { get; }
        public IList<BusinessHours> SupportTimes { get; }

        public PolicySupportResult(string phoneNumber, IList<BusinessHours> supportTimes)
        {
            PhoneNumber = phoneNumber;
            SupportTimes = supportTimes;
        }
    }
}
