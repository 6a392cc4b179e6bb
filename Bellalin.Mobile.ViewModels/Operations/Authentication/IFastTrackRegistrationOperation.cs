/*
 * Declares an element section operation for fast track registration: a settable Code, an
 * asynchronous ValidateCode that returns a validation status, and a method that updates the
 * validation error message.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models.User;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public interface IFastTrackRegistrationOperation : IElementSectionViewModelOperation<FastTrackRegistrationOperationModel>, IViewModelOperation
    {
        string Code { get; set; }
        Task<UserRegistrationCodeValidationStatus> ValidateCode();
        void UpdateFastTrackValidationErrorMessage(string errorMessage);
    }
}
