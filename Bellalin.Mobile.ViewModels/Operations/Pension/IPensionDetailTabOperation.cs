using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Contract for a pension detail tab. It is initialized with a pension product and builds
    /// element sections from its model.
    /// </summary>
    public interface IPensionDetailTabOperation
        : IElementSectionViewModelOperation<PensionDetailTabOperationModel>, IViewModelOperation
    {
        void Initialize(PensionProduct product);
    }
}
