/*
 * Ranks insurance products for card ordering. Non-renewable products get tier 500. Renewable ones
 * are checked in turn for approaching expiry (tier 800, with a score from days left), then canary
 * home (530), then canary motor (520), and otherwise fall back to 500.
 */
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class InsuranceProductPriorityCalculator : IInsuranceProductPriorityCalculator
    {
        private readonly IPolicyValidityStateCalculator _policyValidityStateCalculator;
        private readonly IDateTimeProvider _dateTimeProvider;

        public InsuranceProductPriorityCalculator(IPolicyValidityStateCalculator policyValidityStateCalculator,
            IDateTimeProvider dateTimeProvider)
        {
            _policyValidityStateCalculator = policyValidityStateCalculator;
            _dateTimeProvider = dateTimeProvider;
        }

        public DisplayDataPriority GetPriority(Product insuranceProduct)
        {
            // Only RenewableInsuranceProduct instances can raise their tier; any other product
            // type gets 500 with TierScore left at its default.
            return insuranceProduct is RenewableInsuranceProduct renewableInsuranceProduct
                ? GetVariableDisplayDataPriority(renewableInsuranceProduct)
                : new DisplayDataPriority{Tier = 500};
        }

        private DisplayDataPriority GetVariableDisplayDataPriority(
            RenewableInsuranceProduct renewableInsuranceProduct)
        {
            var priority = new DisplayDataPriority();
            // The first matching condition wins, so a canary home product nearing expiry gets 800,
            // not 530.
            if (IsExpiryApproaching(renewableInsuranceProduct))
            {
                int daysToExpiry =
                    InsuranceIntervalCalculator.DaysToExpiry(renewableInsuranceProduct,
                        _dateTimeProvider.CurrentDateTimeUtc());

                priority.Tier = 800;
                // Fewer days left gives a larger score: 10 days to expiry gives 990, and 30 days
                // gives 970.
                priority.TierScore = 1000 - daysToExpiry;
            }
            else if (IsCanaryHomeProduct(renewableInsuranceProduct))
            {
                priority.Tier = 530;
            }
            else if (IsCanaryMotorProduct(renewableInsuranceProduct))
            {
                priority.Tier = 520;
            }
            else
            {
                priority.Tier = 500;
            }

            return priority;
        }

        private bool IsExpiryApproaching(RenewableInsuranceProduct renewableInsuranceProduct)
        {
            // Products that are StatableInsuranceProduct use that GetState overload; others use
            // the RenewableInsuranceProduct overload.
            var policyValidityState = renewableInsuranceProduct is StatableInsuranceProduct statableRenewableInsuranceProduct
                ? _policyValidityStateCalculator.GetState(statableRenewableInsuranceProduct)
                : _policyValidityStateCalculator.GetState(renewableInsuranceProduct);

            // Only PreExpiry and the first and second approaching-expiry reminder states count as
            // approaching expiry.
            return policyValidityState == PolicyValidityState.PreExpiry ||
                   policyValidityState == PolicyValidityState.ApproachingExpiryFirstReminder ||
                   policyValidityState == PolicyValidityState.ApproachingExpirySecondReminder;
        }

        private bool IsCanaryHomeProduct(RenewableInsuranceProduct renewableInsuranceProduct) =>
            renewableInsuranceProduct is HomeProduct homeProduct && homeProduct.IsCanaryVariant();

        private bool IsCanaryMotorProduct(RenewableInsuranceProduct renewableInsuranceProduct) =>
            renewableInsuranceProduct is MotorProduct motorProduct && motorProduct.IsCanaryVariant();
    }
}
