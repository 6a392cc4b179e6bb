using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// Contract for the beneficiaries screen. Two async initializers take a policy number, one for
	/// form values and one for pension values, and each returns a bool. GetTitle maps a policy
	/// number to a string. The lists supply the beneficiaries and the title, relationship and
	/// country options.
	/// </summary>
	public interface IYourBeneficiariesOperation :
		Elements.IElementSectionViewModelOperation<YourBeneficiariesOperationModel>, IViewModelOperation
	{
		Task<bool> InitializeFormValues(string policyNumber);

		Task<bool> InitializePensionValues(string policyNumber);

		string GetTitle(string policyNumber);

		IList<Beneficiaries> Beneficiaries { get; }

		IList<string> Titles { get; }

		IList<string> Relationships { get; }

		IList<string> Countries { get; }
	}
}
