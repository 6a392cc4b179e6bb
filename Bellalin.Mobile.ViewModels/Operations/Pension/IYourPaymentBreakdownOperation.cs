using System.Threading.Tasks;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// Contract for a payment breakdown screen. Initialize takes a policy number asynchronously.
	/// The screen then exposes all-time and last-twelve-months components with their decimal fund
	/// values and headings, the pension product, and a flag for whether monthly fund data has
	/// loaded.
	/// </summary>
	public interface IYourPaymentBreakdownOperation
	{
		PensionComponent AllTime { get; }

		PensionComponent LastTwelveMonths { get; }

		bool PensionFundMonthlyLoaded { get; }

		PensionProduct PensionProduct { get; }

		decimal AllTimeFundValue { get; }

		decimal LastTwelveMonthsFundValue { get; }

		string AllTimeHeading { get; }

		string LastTwelveMonthsHeading { get; }

		string LastTwelveMonthsSubheading { get; }

		Task Initialize(string policyNumber);
	}
}
