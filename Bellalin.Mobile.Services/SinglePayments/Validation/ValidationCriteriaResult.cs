/*
 * Wraps the mapped ValidationCriteria; ValidationCriteriaService caches this result per account
 * key.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Pension;

namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    [ExcludeFromCodeCoverage]
    public sealed class ValidationCriteriaResult
    {
        public ValidationCriteria ValidationCriteria { get; set; }
    }
}
