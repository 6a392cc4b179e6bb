/*
 * Contract for a registration step that builds element sections from a registration model. It
 * holds the entered email and password, exposes a read-only opt-in flag, and can clear the
 * password.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public interface IRegistrationSetUpOperation : Elements.IElementSectionViewModelOperation<RegistrationOperationModel>, IViewModelOperation
    {
        void ClearPassword();

        string Email { get; set; }

        string Password { get; set; }

        bool HasOptedIn { get; }
    }
}
