/*
 * Holds a policy validation outcome as one settable PolicyValidationStatus value.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Behaviors.Authentication.Registration
{
	[ExcludeFromCodeCoverage]
	public sealed class ValidatePolicyResult
	{
		public PolicyValidationStatus PolicyValidationStatus { get; set; }
	}
}
