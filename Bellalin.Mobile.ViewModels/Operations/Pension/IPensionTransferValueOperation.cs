using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// Builds transfer value sections. InitializeValues takes a policy number and returns a bool
	/// synchronously, not as a task.
	/// </summary>
	public interface IPensionTransferValueOperation
		: IElementSectionViewModelOperation<PensionTransferValueOperationModel>, IViewModelOperation
	{
        bool InitializeValues(string policyNumber);
	}
}
