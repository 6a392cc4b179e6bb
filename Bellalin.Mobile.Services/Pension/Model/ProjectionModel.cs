/*
 * Carries a retirement projection in three scenarios, low, mid and high, each with an estimated
 * fund value at retirement age, an estimated yearly income and a growth rate. The response takes
 * these nine decimals from the service's JSON, and the result holds the same nine with a status
 * and can only be set through its constructor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Pension.Model
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class ProjectionResponse
    {
        [DataMember(Name = "estimatedFundValueAtRetirementAgeLow")]
        public decimal EstimatedFundValueAtRetirementAgeLow { get; set; }

        [DataMember(Name = "estimatedYearlyRetirementIncomeLow")]
        public decimal EstimatedYearlyRetirementIncomeLow { get; set; }

        [DataMember(Name = "growthRateLow")]
        public decimal GrowthRateLow { get; set; }

        /// <summary>
        /// The mid scenario has no suffix in the JSON: estimatedFundValueAtRetirementAge,
        /// estimatedYearlyRetirementIncome and growthRate fill the Mid properties.
        /// </summary>
        [DataMember(Name = "estimatedFundValueAtRetirementAge")]
        public decimal EstimatedFundValueAtRetirementAgeMid { get; set; }

        [DataMember(Name = "estimatedYearlyRetirementIncome")]
        public decimal EstimatedYearlyRetirementIncomeMid { get; set; }

        [DataMember(Name = "growthRate")]
        public decimal GrowthRateMid { get; set; }

        [DataMember(Name = "estimatedFundValueAtRetirementAgeHigh")]
        public decimal EstimatedFundValueAtRetirementAgeHigh { get; set; }

        [DataMember(Name = "estimatedYearlyRetirementIncomeHigh")]
        public decimal EstimatedYearlyRetirementIncomeHigh { get; set; }

        /// <summary>
        /// A value absent from the JSON is left at 0, which cannot be told apart from a real zero.
        /// </summary>
        [DataMember(Name = "growthRateHigh")]
        public decimal GrowthRateHigh { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public sealed class ProjectionResult
    {
        public PensionResponseStatus Status { get; }

        public decimal EstimatedFundValueAtRetirementAgeLow { get; }

        public decimal EstimatedYearlyRetirementIncomeLow { get; }

        public decimal GrowthRateLow { get; }

        public decimal EstimatedFundValueAtRetirementAgeMid { get; }

        public decimal EstimatedYearlyRetirementIncomeMid { get; }

        public decimal GrowthRateMid { get; }

        public decimal EstimatedFundValueAtRetirementAgeHigh { get; }

        public decimal EstimatedYearlyRetirementIncomeHigh { get; }

        public decimal GrowthRateHigh { get; }

        /// <summary>
        /// Parameters run status, then low, mid and high, each as fund value, yearly income, growth
        /// rate. All nine are decimal, so arguments passed in the wrong order still compile; for
        /// example, swapping growthRateLow and estimatedFundValueAtRetirementAgeLow would put a
        /// rate into the fund value with no error.
        /// </summary>
        public ProjectionResult(PensionResponseStatus status, decimal estimatedFundValueAtRetirementAgeLow,
            decimal estimatedYearlyRetirementIncomeLow, decimal growthRateLow,
            decimal estimatedFundValueAtRetirementAgeMid,
            decimal estimatedYearlyRetirementIncomeMid, decimal growthRateMid,
            decimal estimatedFundValueAtRetirementAgeHigh, decimal estimatedYearlyRetirementIncomeHigh,
            decimal growthRateHigh)
        {
            Status = status;
            EstimatedFundValueAtRetirementAgeLow = estimatedFundValueAtRetirementAgeLow;
            EstimatedYearlyRetirementIncomeLow = estimatedYearlyRetirementIncomeLow;
            GrowthRateLow = growthRateLow;
            EstimatedFundValueAtRetirementAgeMid = estimatedFundValueAtRetirementAgeMid;
            EstimatedYearlyRetirementIncomeMid = estimatedYearlyRetirementIncomeMid;
            GrowthRateMid = growthRateMid;
            EstimatedFundValueAtRetirementAgeHigh = estimatedFundValueAtRetirementAgeHigh;
            EstimatedYearlyRetirementIncomeHigh = estimatedYearlyRetirementIncomeHigh;
            GrowthRateHigh = growthRateHigh;
        }
    }
}
