/*
 * Limits for a single payment read by ValidationCriteriaService: maximum amounts for employed and
 * unemployed payers, tax relief percentage, minimum salary and payment, and account name length
 * bounds. Members carry no explicit names, so they match the property names, and
 * ValidationCriteriaResponseMapper copies each one across.
 */
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class ValidationCriteriaResponse
    {
        [DataMember]
        public decimal EmployedMaximumPaymentAmount { get; set; }

        [DataMember]
        public decimal UnemployedMaximumPaymentAmount { get; set; }

        [DataMember]
        public decimal TaxReliefPercentage { get; set; }

        [DataMember]
        public decimal MinimumSalaryAmount { get; set; }

        [DataMember]
        public decimal MinimumPaymentAmount { get; set; }

        [DataMember]
        public int AccountNameMaximumCharacters { get; set; }

        [DataMember]
        public int AccountNameMinimumCharacters { get; set; }
    }
}
