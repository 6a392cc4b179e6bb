/*
 * Adds a list of validation rules to the interactive text input and exposes IsValid, which is
 * computed afresh on every read by running the rules against the current Text.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Elements {
  public class ElementValidatedTextInputViewModel :ElementInteractiveTextInputViewModel
  {
    public IList<ValidationRuleViewModel> ValidationRules { get; }
    public bool IsValid => CheckAllRulesValidated();

    /// <summary>
    /// For this input, the leading icon, final-input flag and input mask are fixed at null, false
    /// and None.
    /// </summary>
    public ElementValidatedTextInputViewModel(IList<ValidationRuleViewModel> validationRules, string placeholderText,
      Action<string, string> onInput, bool isEnabled = true, string text = null,
      string errorText = null, bool isObfuscated = false, ElementMargins? elementMargins = null,
      string dataContext = null, bool isSensitiveField = false, bool isPasswordVisibilityButtonEnabled = false) : base(
      placeholderText, onInput, isEnabled, text, errorText, leadingIcon: null,
      isObfuscated, elementMargins, dataContext, isFinalInput: false,
      inputMaskType: InputMaskType.None, isSensitiveField: isSensitiveField,
      isPasswordVisibilityButtonEnabled: isPasswordVisibilityButtonEnabled)
    {
      ValidationRules = validationRules;
    }

    private bool CheckAllRulesValidated()
    {
      var isValid = true;
      var index = 0;

      // The loop stops at the first failing rule: with A passing, B failing and then C, only A and
      // B run and the result is false. An empty list yields true.
      while (index < ValidationRules.Count & isValid)
      {
        if (!ValidationRules[index].Validator(Text))
        {
          isValid = false;
        }
        index++;
      }
      return isValid;
    }
  }
}
