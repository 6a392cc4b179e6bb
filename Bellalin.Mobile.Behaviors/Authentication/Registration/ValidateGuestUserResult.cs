/*
 * Holds a guest-user validation outcome as a RegistrationStatus plus a refresh token that starts
 * as null.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Behaviors.Authentication.Registration
{
	[ExcludeFromCodeCoverage]
	public sealed class ValidateGuestUserResult
	{
		public RegistrationStatus ValidationStatus { get; set; }

		public string RefreshToken { get; set; } = null;
	}
}
