/*
 * Declares the read-only text for an identity check step. It covers headings and information text,
 * bank account field labels with a shared placeholder, credit file and learn-more text, navigation
 * captions, and a title and body for quitting the flow.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
	public interface ISinglePaymentInAppIdentityCheckResources
	{
		string IdentityCheck { get; }
		string ShowIdentityCheckTitle { get; }
		string IdentityCheckInformation { get; }
		string ProvidePaymentDetails { get; }
		string MakeBankTransfer { get; }
		string ConfirmAccountDetails { get; }
		string AntiLaunderingInfo { get; }
		string AccountHolderName { get; }
		string AccountNumber { get; }
		string EnterPlaceHolder { get; }
		string SortCode { get; }
		string BuildingSocietyRollNumber { get; }
		string CreditFileFootprint { get; }
		string LearnMoreLink { get; }
		string CallUsLink { get; }
		string Next { get; }
		string NeedHelp { get; }
        string WantToQuitTitle { get; }
        string WantToQuitBody { get; }
    }
}
