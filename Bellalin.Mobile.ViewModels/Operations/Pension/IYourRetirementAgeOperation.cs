using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// Contract for the retirement age screen. It takes a policy number synchronously and builds
	/// sections from its model.
	/// </summary>
	public interface IYourRetirementAgeOperation : IElementSectionViewModelOperation<YourRetirementAgeOperationModel>, IViewModelOperation
    {
        void InitializePensionValues(string policyNumber);
    }
}
