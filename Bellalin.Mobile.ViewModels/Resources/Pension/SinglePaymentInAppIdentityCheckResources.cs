
/*
 * Supplies the identity-check and bank-detail screen text through
 * ISinglePaymentInAppIdentityCheckResources by forwarding each property to the same-named static
 * property of SinglePaymentInAppIdentityCheckStrings. No value is cached here, so each read
 * reflects that class and its culture setting at the moment of access.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
	/// <summary>
	/// The application resources concerned with single payment in-app.
	/// </summary>
	/// <seealso cref="Bellalin.Mobile.Services.Views.Pension.Single.ISinglePaymentInAppIdentityCheckResources" />
	/// <seealso cref="ISinglePaymentInAppIdentityCheckResources" />
	public class SinglePaymentInAppIdentityCheckResources : ISinglePaymentInAppIdentityCheckResources
	{
		public string IdentityCheck => SinglePaymentInAppIdentityCheckStrings.IdentityCheck;
		public string ShowIdentityCheckTitle => SinglePaymentInAppIdentityCheckStrings.ShowIdentityCheckTitle;
		public string IdentityCheckInformation => SinglePaymentInAppIdentityCheckStrings.IdentityCheckInformation;
		public string ProvidePaymentDetails => SinglePaymentInAppIdentityCheckStrings.ProvidePaymentDetails;
		/// <summary>
		/// The payment and account-detail members from here down map one-to-one by name to their
		/// source properties, so adding a field means adding it to the interface, this class and
		/// the strings class together, or the build fails.
		/// </summary>
		public string MakeBankTransfer => SinglePaymentInAppIdentityCheckStrings.MakeBankTransfer;
		public string ConfirmAccountDetails => SinglePaymentInAppIdentityCheckStrings.ConfirmAccountDetails;
		public string AntiLaunderingInfo => SinglePaymentInAppIdentityCheckStrings.AntiLaunderingInfo;
		public string AccountHolderName => SinglePaymentInAppIdentityCheckStrings.AccountHolderName;
		public string AccountNumber => SinglePaymentInAppIdentityCheckStrings.AccountNumber;
		public string EnterPlaceHolder => SinglePaymentInAppIdentityCheckStrings.EnterPlaceHolder;
		public string SortCode => SinglePaymentInAppIdentityCheckStrings.SortCode;
		public string BuildingSocietyRollNumber => SinglePaymentInAppIdentityCheckStrings.BuildingSocietyRollNumber;
		public string CreditFileFootprint => SinglePaymentInAppIdentityCheckStrings.CreditFileFootprint;
		public string LearnMoreLink => SinglePaymentInAppIdentityCheckStrings.LearnMoreLink;
		public string CallUsLink => SinglePaymentInAppIdentityCheckStrings.CallUsLink;
		public string Next => SinglePaymentInAppIdentityCheckStrings.Next;
        public string NeedHelp => SinglePaymentInAppIdentityCheckStrings.NeedHelp;
        public string WantToQuitTitle => SinglePaymentInAppIdentityCheckStrings.WantToQuitTitle;
        public string WantToQuitBody => SinglePaymentInAppIdentityCheckStrings.WantToQuitBody;
    }
}
