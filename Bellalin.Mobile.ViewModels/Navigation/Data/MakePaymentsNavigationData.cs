/*
 * Property bag with a policy number, a secure policy number and a single-payment flag.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public class MakePaymentsNavigationData
    {
        public string PolicyNumber { get; set; }

        public string SecurePolicyNumber { get; set; }

        public bool IsSinglePayment { get; set; }
    }
}
