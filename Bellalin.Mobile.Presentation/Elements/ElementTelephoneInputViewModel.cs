/*
 * Describes a phone number input made of a country choice and a number entry, each with its own
 * callback. It also holds an input mask type, optional margins and an error text that raises an
 * event when it changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementTelephoneInputViewModel : ElementViewModel
    {
        /// <summary>
        /// Raised on every assignment to ErrorText, even when the same value is assigned again,
        /// with the new text as the argument.
        /// </summary>
        public EventHandler<string> ErrorTextChanged;
        private string _errorText;

        /// <summary>
        /// Each option is a pair of strings. The list passed in is kept as it is, not copied.
        /// </summary>
        public List<ValueTuple<string, string>> Options { get; }
        public string SelectedCountryName { get; set; }
        public string Text { get; set; }
        public InputMaskType InputMaskType { get; }
        /// <summary>
        /// Called with a country name. Nothing here updates SelectedCountryName, so that property
        /// stays settable for the caller to change.
        /// </summary>
        public Action<string> OnSelectedCountryNameSelected { get; }
        public Action<string> OnPhoneNumberInput { get; }
        public ElementMargins? ElementMargins { get; }
        public string ErrorText
        {
            get => _errorText;
            set
            {
                _errorText = value;
                ErrorTextChanged?.Invoke(this, value);
            }
        }

        public ElementTelephoneInputViewModel(List<ValueTuple<string, string>> options, string selectedCountryName, string text, InputMaskType inputMaskType, Action<string> onSelectedCountryNameSelected, Action<string> onPhoneNumberInput, ElementMargins? elementMargins = null)
        {
            Options = options;
            SelectedCountryName = selectedCountryName;
            Text = text;
            InputMaskType = inputMaskType;
            OnSelectedCountryNameSelected = onSelectedCountryNameSelected;
            OnPhoneNumberInput = onPhoneNumberInput;
            ElementMargins = elementMargins;
        }
    }
}
