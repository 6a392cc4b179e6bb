/*
 * Declares a login element section operation with a settable username, password and credentials
 * error flag; Initialize is asynchronous and takes a flag for logging in without credentials.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public interface ILoginOperation : IElementSectionViewModelOperation<LoginOperationModel>, IViewModelOperation
    {
        string Username { get; set; }
        string Password { get; set; }
        bool HasCredentialsError { get; set; }

        Task Initialize(bool loginWithoutCredentials);
    }
}
