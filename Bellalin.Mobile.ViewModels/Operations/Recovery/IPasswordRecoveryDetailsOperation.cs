using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Recovery
{
    /// <summary>
    /// Contract for the recovery details step. It reads the entered username and date of birth as
    /// strings, sets a display username through a write-only property, and can clear its inputs.
    /// </summary>
    public interface IPasswordRecoveryDetailsOperation
			: IElementSectionViewModelOperation<CredentialsRecoveryOperationModel>, IViewModelOperation
    {
        string Username { get; }

        string DisplayUsername { set; }

        string DateOfBirth { get; }

        void ClearInputs();
    }
}
