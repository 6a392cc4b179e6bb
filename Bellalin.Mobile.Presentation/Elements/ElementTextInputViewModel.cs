/*
 * Configures a free text input: its text, leading and placeholder text, mask type, validation
 * delegate and keyboard flags, plus fixed margins and bold styling. Only the onInput callback goes
 * to ElementInputViewModel; everything else is stored here.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Presentation.Elements {
  [ExcludeFromCodeCoverage]
  public class ElementTextInputViewModel :ElementInputViewModel {
    /// <summary>
    /// Every parameter is optional, so the bare constructor gives null text, no mask, no validation
    /// delegate, no done button, and an empty string treated as valid.
    /// </summary>
    public ElementTextInputViewModel(string text = null, string leadingText = null, string placeholderText = null, Action<string, string> onInput = null,
      InputMaskType inputMaskType = InputMaskType.None, ValidationFunc validationFunc = null, bool isFinalInput = false,
      bool showDoneButton = false, bool isEmptyStringValid = true, ElementMargins? elementMargins = null, bool isBold = false) : base(
      onInput) {
      IsBold = isBold;
      Text = text;
      PlaceholderText = placeholderText;
      LeadingText = leadingText;
      InputMaskType = inputMaskType;
      ValidationFunc = validationFunc;
      IsFinalInput = isFinalInput;
      ShowDoneButton = showDoneButton;
      IsEmptyStringValid = isEmptyStringValid;
      ElementMargins = elementMargins;
    }

    public bool IsBold { get; }
    public string Text { get; set; }
    public string PlaceholderText { get; }
    public string LeadingText { get; }
    public InputMaskType InputMaskType { get; }
    public ValidationFunc ValidationFunc { get; set; }
    /// <summary>
    /// Not set by the constructor; it stays null until assigned.
    /// </summary>
    public Action ForceValidationUpdate { get; set; }
    public bool IsFinalInput { get; set; }
    public bool ShowDoneButton { get; set; }
    public bool IsEmptyStringValid { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ElementMargins? ElementMargins { get; }
  }
}
