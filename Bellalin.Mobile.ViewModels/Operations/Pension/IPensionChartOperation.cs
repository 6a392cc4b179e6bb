using System.Collections.Generic;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Charts;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// Builds an area chart view model of monthly fund values from a pension product and a sequence
	/// of its monthly value change entries.
	/// </summary>
	public interface IPensionChartOperation
	{
		AreaChartViewModel GetMonthlyFundValuesChartData(
			PensionProduct pensionProduct,
			IEnumerable<MonthlyValueChangeEntry> valueChanges);
	}
}
