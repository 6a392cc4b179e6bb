/*
 * Property bag pairing a policy number with its secure policy number.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public sealed class PolicyNumberNavigationData
    {
        public string PolicyNumber { get; set; }

        public string SecurePolicyNumber { get; set; }
    }
}
