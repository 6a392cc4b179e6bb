using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// Loads pension values for a policy and exposes display text for them.
	/// </summary>
	public interface IPensionValuesOperation
	{
		PensionProduct PensionProduct { get; }

		string FundValueHeader { get; }

		bool ShowDeterministicDetails { get; }

		bool DisplayFundMonthlyValues { get; }

		string FundValue { get; }

		/// <summary>
		/// A <code>True</code> value indicates that the account has a positive fund value.
		/// A <code>False</code> value indicates that the account has either a zero/negative fund value.
		/// </summary>
		bool FundValueHasPositiveValue { get; }

		string PensionDeterministicDetailsHeader { get; }

		/// <summary>
		/// The callbacks are set by the caller. Assign them before InitializeValues so no result
		/// arrives without a handler.
		/// </summary>
		Action<ServiceResult<BeneficiariesResult>> OnBeneficiariesLoaded { get; set; }

		Action<ServiceResult<PensionResult>> OnPensionLoaded { get; set; }

		Action<ServiceResult<ProjectionResult>> OnProjectionLoaded { get; set; }

        /// <summary>
        /// Resolves to a bool that reports whether loading succeeded.
        /// </summary>
        Task<bool> InitializeValues(string policyNumber);
	}
}
