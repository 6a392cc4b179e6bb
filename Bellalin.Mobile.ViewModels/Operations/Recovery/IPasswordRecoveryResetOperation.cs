using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Recovery
{
    /// <summary>
    /// Contract for the recovery reset step. It builds sections from the recovery model and exposes
    /// the entered password.
    /// </summary>
    public interface IPasswordRecoveryResetOperation
			: IElementSectionViewModelOperation<CredentialsRecoveryOperationModel>, IViewModelOperation
    {
        string Password { get; }
    }
}
