/*
 * Mutable state gathered across a single pension payment: the product, the payer's employment,
 * residency, occupation and salary, the payment and tax relief amounts, fund allocations and
 * investment approach, bank account details, the validation limits, and the payment method and
 * journey. Every member is a settable property with no default, so strings and lists start null
 * and amounts start at zero.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Payment;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentSession
    {
        public PensionProduct PensionProduct { get; set; }

        public string EmploymentStatus { get; set; }

        public string ResidencyStatus { get; set; }

        public string CurrentOccupation { get; set; }

        public decimal AnnualSalary { get; set; }

        public string FundSource  { get; set; }

        public decimal PaymentAmount { get; set; }

        public decimal TaxReliefAmount  { get; set; }

        public IList<Fund> FundAllocations { get; set; }

        public string InvestmentApproach { get; set; }

        public bool IsEligibleForTaxRelief { get; set; }

        public string DestinationEmailAddress { get; set; }

        public string Beneficiary { get; set; }

        public string UniqueAccountReference { get; set; }

        public string AccountType { get; set; }

        public string AccountHolderName { get; set; }

        public string AccountNumber { get; set; }

        public string SortCode { get; set; }

        public string BuildingSocietyNumber { get; set; }

        public ValidationCriteria ValidationCriteria { get; set; }

        public PaymentMethod PaymentMethod { get; set; }

        public PaymentJourney PaymentJourney { get; set; }

        /// <summary>
        /// Nullable, so an unset value stays distinct from an explicit false.
        /// </summary>
        public bool? AllowFundsAllocationEdit { get; set; }
    }
}
