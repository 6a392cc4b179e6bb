/*
 * Wraps a single Channel value for profile change eligibility.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.ProfileChange
{
    [ExcludeFromCodeCoverage]
    public sealed class ProfileChangeEligibility
    {
        public Channel Channel { get; set; }
    }
}
