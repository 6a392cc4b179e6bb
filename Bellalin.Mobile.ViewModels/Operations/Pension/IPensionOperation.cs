using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// Contract that builds the pension screen's element sections from its model and exposes the
	/// tabs view model.
	/// </summary>
	public interface IPensionOperation : IElementSectionViewModelOperation<PensionOperationModel>, IViewModelOperation
	{
        ElementTabsViewModel TabsViewModel { get; }
    }
}
