using System;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    /// <summary>
    /// Contract for the personal details step of registration. It builds sections from the
    /// registration model, exposes the entered names, date of birth and postcode as read-only
    /// values, and has a settable postcode error text.
    /// </summary>
    public interface IRegistrationTellUsAboutYourselfOperation
        : Elements.IElementSectionViewModelOperation<RegistrationOperationModel>, IViewModelOperation
    {
        string PostcodeErrorText { get; set; }

        string FirstName { get; }

        string LastName { get; }

        DateTime DateOfBirth { get; }

        string Postcode { get; }
    }
}
