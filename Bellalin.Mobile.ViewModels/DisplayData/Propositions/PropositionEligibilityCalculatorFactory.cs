/*
 * Maps each proposition type to the container registration name of its calculator, then asks the
 * shared app container for that named instance. The names are built with nameof, so renaming a
 * calculator class keeps the two in step.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Propositions;
using Container = Bellalin.Mobile.Application.Support.Injection.Container.AppContainerProxy;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// Resolves the eligibility calculator registered under the proposition's calculator name;
    /// null for a proposition without one.
    /// </summary>
    public class PropositionEligibilityCalculatorFactory : IPropositionEligibilityCalculatorFactory
    {
        public IPropositionEligibilityCalculator GetPropositionEligibilityCalculator(PropositionType propositionType)
        {
            // TryGetValue makes an unmapped type give null instead of throwing, and the display
            // data creator then produces no card for it.
            return EligibilityCalculators.TryGetValue(propositionType, out var instanceName)
                ? Container.Instance.GetInstance<IPropositionEligibilityCalculator>(instanceName)
                : null;
        }

        /// <summary>
        /// This table is static and read-only, so one table serves every factory instance. A new
        /// proposition type shows no card until it gets an entry here and a calculator registered
        /// under the same name.
        /// </summary>
        private static readonly IDictionary<PropositionType, string> EligibilityCalculators =
            new Dictionary<PropositionType, string>
            {
                { PropositionType.BellalinCommunityFund, nameof(BellalinCommunityFundPropositionEligibilityCalculator) },
                { PropositionType.BellalinPlusOtherCars, nameof(BellalinPlusOtherCarsPropositionEligibilityCalculator) },
                { PropositionType.DayInsure, nameof(DayInsurePropositionEligibilityCalculator) },
                { PropositionType.ItTakesBellalin, nameof(ItTakesBellalinPropositionEligibilityCalculator) },
                { PropositionType.MidLife, nameof(MidLifePropositionEligibilityCalculator) },
                { PropositionType.Sherpa, nameof(SherpaPropositionEligibilityCalculator) },
                { PropositionType.OneBellalin, nameof(OneBellalinPropositionEligibilityCalculator) }
            };
    }
}
