using System.Collections.Generic;

using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Contract for the submit step of an in-app single payment; it exposes an element list and
    /// takes its model through Initialize.
    /// </summary>
    public interface ISinglePaymentInAppSubmitOperation
    {
        IList<ElementViewModel> Elements { get; }

        void Initialize(SinglePaymentInAppSubmitOperationModel operationModel);
    }
}
