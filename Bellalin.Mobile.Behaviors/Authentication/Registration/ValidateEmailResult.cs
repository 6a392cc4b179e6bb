/*
 * Holds an email validation outcome as one settable EmailValidationStatus value.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Behaviors.Authentication.Registration
{
	[ExcludeFromCodeCoverage]
	public sealed class ValidateEmailResult
	{
		public EmailValidationStatus EmailValidationStatus { get; set; }
	}
}
