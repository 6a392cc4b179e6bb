using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// Eligible when the customer may get a MyDrive driving score.
    /// </summary>
    public class SherpaPropositionEligibilityCalculator : IPropositionEligibilityCalculator
    {
        private readonly IBasicRepository<Customer> _customerRepository;

        public SherpaPropositionEligibilityCalculator(IBasicRepository<Customer> customerRepository)
        {
            _customerRepository = customerRepository;
        }

        public bool IsEligible()
        {
            // Blocks on the repository call, as the display data mapper factory does.
            return _customerRepository.Get<Customer>().GetAwaiter().GetResult().IsEligibleForMyDrive();
        }
    }
}
