/*
 * Two enums: a variant for how terms are displayed, and the two choices offered by an activation
 * prompt.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
	public enum TermsDisplayType
	{
		Standard,
		Workplace
	}

	public enum MfaActivationPromptDpaUnlockEventType
	{
		SetUpTwoStepVerification,
		ReturnToDashboard
	}
}
