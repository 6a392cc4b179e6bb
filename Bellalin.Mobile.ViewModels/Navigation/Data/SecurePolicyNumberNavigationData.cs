/*
 * Property bag holding only a secure policy number string.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public sealed class SecurePolicyNumberNavigationData
    {
        public string SecurePolicyNumber { get; set; }
    }
}
