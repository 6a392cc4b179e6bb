/*
 * Exposes five get-only rule texts. Nothing here checks a password, so whatever validation shows
 * these texts must keep its own rules in step with their wording.
 */
namespace Bellalin.Mobile.ViewModels.Resources.PasswordValidation
{
    public interface IPasswordValidatorResources
    {
        string AtLeastOneNumberPasswordValidationRule { get; }

        string MinimumOfEightCharactersPasswordValidationRule { get; }

        string UppercaseLowercaseCharactersPasswordValidationRule { get; }

        string NoSpecialCharactersPasswordValidationRule { get; }

        string MustNotMatchEmailAddressPasswordValidationRule { get; }
    }
}
