/*
 * Chooses which screen follows fund allocation from the stored session. An explicit
 * AllowFundsAllocationEdit flag wins; without it, whether an investment approach was chosen
 * decides.
 */
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public class SinglePaymentDetailNavigationBehavior : ISinglePaymentDetailNavigationBehavior
    {
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;

        public SinglePaymentDetailNavigationBehavior(ISynchronousBasicRepository<SinglePaymentSession> sessionRepository)
        {
            _sessionRepository = sessionRepository;
        }

        public FundAllocationNavigationDestination GetFundAllocationNavigationDestination()
        {
            var sessionModel = _sessionRepository.Get<SinglePaymentSession>();

            if (sessionModel.AllowFundsAllocationEdit.HasValue)
            {
                // Example: true leads to fund quotes and false to the investment approach,
                // whatever InvestmentApproach holds.
                return sessionModel.AllowFundsAllocationEdit.Value ? FundAllocationNavigationDestination.DisplayFundQuotes : FundAllocationNavigationDestination.DisplayInvestmentApproach;
            }

            // With no flag set, an empty approach leads to fund quotes, and any approach such as
            // "Balanced" leads to the investment approach screen.
            return sessionModel.InvestmentApproach.IsNullOrEmpty() ? FundAllocationNavigationDestination.DisplayFundQuotes : FundAllocationNavigationDestination.DisplayInvestmentApproach;
        }
    }
}
