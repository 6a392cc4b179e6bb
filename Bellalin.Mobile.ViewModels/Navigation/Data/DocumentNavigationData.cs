/*
 * Property bag with a secure policy number and a pension-journey flag that defaults to false.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public sealed class DocumentNavigationData
    {
        public string SecurePolicyNumber { get; set; }

        public bool IsPensionJourney { get; set; } = false;
    }
}
