using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// Contract for a pension manage tab. It builds sections and updates the beneficiary
	/// information from a count that may be null.
	/// </summary>
	public interface IPensionManageTabOperation
			: IElementSectionViewModelOperation<PensionManageTabOperationModel>, IViewModelOperation
	{
		void UpdateBeneficiariesAdditionalInfo(int? beneficiariesCount);
	}
}
