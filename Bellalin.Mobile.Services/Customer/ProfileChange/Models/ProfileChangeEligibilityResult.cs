/*
 * Wrapper with a get-only property that carries the mapped profile change eligibility back to
 * callers of the profile change service.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.ProfileChange;

namespace Bellalin.Mobile.Services.Customer.ProfileChange.Models
{
    [ExcludeFromCodeCoverage]
    public class ProfileChangeEligibilityResult
    {
        public ProfileChangeEligibility ProfileChangeEligibility { get; }

        public ProfileChangeEligibilityResult(ProfileChangeEligibility profileChangeEligibility)
        {
            ProfileChangeEligibility = profileChangeEligibility;
        }
    }
}
