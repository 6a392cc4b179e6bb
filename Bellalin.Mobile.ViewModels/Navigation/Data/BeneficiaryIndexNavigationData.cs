/*
 * Carries a single beneficiary index as a navigation parameter object.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public sealed class BeneficiaryIndexNavigationData
    {
        public int BeneficiaryIndex { get; set; }
    }
}
