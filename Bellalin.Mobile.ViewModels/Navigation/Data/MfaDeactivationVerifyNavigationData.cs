/*
 * Property bag with a phone number and an integer remaining quiet window, with no journey type.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public class MfaDeactivationVerifyNavigationData
    {
        public string PhoneNumber { get; set; }

        public int QuietWindowRemaining { get; set; }
    }
}
