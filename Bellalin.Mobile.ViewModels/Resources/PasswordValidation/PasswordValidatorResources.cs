/*
 * Adapts the password-rule text held by PasswordValidatorStringResources to the
 * IPasswordValidatorResources interface, so consumers depend on the interface instead of the
 * static class. Every property is expression-bodied and reads its value again on each access, with
 * nothing cached here.
 */
namespace Bellalin.Mobile.ViewModels.Resources.PasswordValidation
{
    public class PasswordValidatorResources : IPasswordValidatorResources
    {
        /// <summary>
        /// Rule texts are returned as stored; this class does not evaluate passwords or enforce any
        /// of these rules.
        /// </summary>
        public string AtLeastOneNumberPasswordValidationRule
            => PasswordValidatorStringResources.AtLeastOneNumberPasswordValidationRule;

        public string MinimumOfEightCharactersPasswordValidationRule
            => PasswordValidatorStringResources.MinimumOfEightCharactersPasswordValidationRule;

        public string UppercaseLowercaseCharactersPasswordValidationRule
            => PasswordValidatorStringResources.UppercaseLowercaseCharactersPasswordValidationRule;

        public string NoSpecialCharactersPasswordValidationRule
            => PasswordValidatorStringResources.NoSpecialCharactersPasswordValidationRule;

        public string MustNotMatchEmailAddressPasswordValidationRule
            => PasswordValidatorStringResources.MustNotMatchEmailAddressPasswordValidationRule;
    }
}
