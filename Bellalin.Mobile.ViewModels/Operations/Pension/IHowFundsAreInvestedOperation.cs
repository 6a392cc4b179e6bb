using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Charts;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// Contract that builds the fund investment sections and loads a policy's values into a chart
	/// view model. The change-investments feature flag defaults to true.
	/// </summary>
	public interface IHowFundsAreInvestedOperation
		: Elements.IElementSectionViewModelOperation<HowFundsAreInvestedOperationModel>, IViewModelOperation
	{
		Task<ChartViewModel> InitializePensionValues(string policyNumber, bool changeYourInvestmentsFeatureEnabled = true);
	}
}
