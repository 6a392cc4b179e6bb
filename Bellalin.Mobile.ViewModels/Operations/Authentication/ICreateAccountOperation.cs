/*
 * Adds account creation members to the element section operation: settable error texts for the
 * email, the confirmation email and the date of birth, and a read-only password.
 */
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public interface ICreateAccountOperation : IElementSectionViewModelOperation<CreateAccountOperationModel>, IViewModelOperation
    {
        string EmailError { get; set; }
        string ConfirmationEmailError { get; set; }
        string DateOfBirthError { get; set; }
        string Password { get; }
    }
}
