/*
 * Adds nothing to the shared verification model. The deactivation verify screen uses it as its own
 * context type.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromCodeCoverage]
    public class MfaDeactivationVerifyOperationModel : MfaVerifyOperationModel
    {
    }
}
