using Bellalin.Mobile.Presentation.Elements;
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Contract for the identity check step of an in-app single payment; it exposes a flat element
    /// list and takes its model through Initialize.
    /// </summary>
    public interface ISinglePaymentInAppIdentityCheckOperation
    {
        IList<ElementViewModel> Elements { get; }

        void Initialize(SinglePaymentInAppIdentityCheckOperationModel model);
    }
}
