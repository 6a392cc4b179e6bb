using System.Linq;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// Eligible when the customer holds a motor policy.
    /// </summary>
    public class DayInsurePropositionEligibilityCalculator : IPropositionEligibilityCalculator
    {
        private readonly IBasicRepository<Customer> _customerRepository;

        public DayInsurePropositionEligibilityCalculator(IBasicRepository<Customer> customerRepository)
        {
            _customerRepository = customerRepository;
        }

        public bool IsEligible()
        {
            // Blocks on the repository call, as the display data mapper factory does.
            var customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();
            return customer?.Products != null && customer.Products.Any(p => p is MotorProduct || p is BellalinOnlineMotorProduct);
        }
    }
}
