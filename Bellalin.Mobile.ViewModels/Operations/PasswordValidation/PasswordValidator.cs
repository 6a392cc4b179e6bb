/*
 * Checks a password against a list of rules, each pairing resource text with a predicate that
 * returns true when the rule holds. CreateValidationRules always returns four rules: a digit, a
 * length between 8 and 300, mixed case, and no angle brackets. An email rule can be added as a
 * fifth, and it compares against whatever SetEmailAddress last stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.PasswordValidation;

namespace Bellalin.Mobile.ViewModels.Operations.PasswordValidation
{
    public class PasswordValidator : IPasswordValidator
    {
        /// <summary>
        /// Both bounds are inclusive: a length of 8 or 300 passes, while 7 and 301 fail.
        /// </summary>
        const int MinPasswordLength = 8;
        const int MaxPasswordLength = 300;
        string _email;
        /// <summary>
        /// The only characters the no-special-characters rule rejects; "ab&lt;c" fails.
        /// </summary>
        readonly IList<char> _illegalPasswordCharacters = new List<char>{ '<', '>' };
        readonly IPasswordValidatorResources _resources;

        public PasswordValidator(IPasswordValidatorResources resources) => _resources = resources;

        /// <summary>
        /// Generate the validation rules.
        /// </summary>
        /// <param name="includePasswordMatchesEmailValidationRule">include the rule that the password must not match the email address.</param>
        public IList<ValidationRuleViewModel> CreateValidationRules(bool includePasswordMatchesEmailValidationRule)
        {
            var validationRules = new List<ValidationRuleViewModel>
            {
                new ValidationRuleViewModel(_resources.AtLeastOneNumberPasswordValidationRule, AtLeastOneNumberValidator),
                new ValidationRuleViewModel(_resources.MinimumOfEightCharactersPasswordValidationRule, PasswordLengthValidator),
                new ValidationRuleViewModel(_resources.UppercaseLowercaseCharactersPasswordValidationRule, UpperCaseLowerCaseValidator),
                new ValidationRuleViewModel(_resources.NoSpecialCharactersPasswordValidationRule, NoSpecialCharactersCaseValidator, true)
            };

            // The email rule is added last, after the four fixed rules.
            if (includePasswordMatchesEmailValidationRule)
            {
                validationRules.Add(new ValidationRuleViewModel(_resources.MustNotMatchEmailAddressPasswordValidationRule, MustNotMatchEmailAddressValidator, true));
            }

            return validationRules;
        }

        /// <summary>
        /// The rule delegates read this field each time they run, so a later call changes how rules
        /// that were already created behave.
        /// </summary>
        public void SetEmailAddress(string emailAddress)
        {
            _email = emailAddress;
        }

        /// <summary>
        /// For null input, str?.Length gives null and null &gt;= 8 is false, so the &amp;&amp;
        /// short-circuits before str.Length is read.
        /// </summary>
        static bool PasswordLengthValidator(string str) =>
            str?.Length >= MinPasswordLength && !(str.Length > MaxPasswordLength);

        static bool AtLeastOneNumberValidator(string str) =>
            str != null && str.Any(char.IsDigit);
        
        /// <summary>
        /// Needs at least one uppercase and one lowercase letter; "abc1" fails and "aBc1" passes.
        /// </summary>
        static bool UpperCaseLowerCaseValidator(string str) => 
            str != null && str.Any(char.IsUpper) && str.Any(char.IsLower);

        bool NoSpecialCharactersCaseValidator(string str) =>
            str != null && !str.Any(chr => _illegalPasswordCharacters.Contains(chr));

        bool MustNotMatchEmailAddressValidator(string str) =>
            _email.IsNullOrWhitespace() || !_email.Equals(str);
    }
}
