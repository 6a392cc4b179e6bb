using System.Collections.Generic;
using System.Threading.Tasks;

using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Products
{
    /// <summary>
    /// Contract for a corporate medical insurance detail screen. SetUp takes the model
    /// asynchronously, and Elements holds the rows to show.
    /// </summary>
    public interface ICorporateMedicalInsuranceDetailOperation : IViewModelOperation
    {
        IList<ElementViewModel> Elements { get; }

        Task SetUp(CorporateMedicalInsuranceDetailOperationModel operationModel);
    }
}
