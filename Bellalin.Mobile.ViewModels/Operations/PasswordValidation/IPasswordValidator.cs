using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.PasswordValidation
{
    /// <summary>
    /// Builds password validation rule view models. SetEmailAddress supplies an email address, and
    /// a flag chooses whether a rule about the password matching the email is included.
    /// </summary>
    public interface IPasswordValidator
    {
        IList<ValidationRuleViewModel> CreateValidationRules(bool includePasswordMatchesEmailValidationRule);

        void SetEmailAddress(string emailAddress);
    }
}
