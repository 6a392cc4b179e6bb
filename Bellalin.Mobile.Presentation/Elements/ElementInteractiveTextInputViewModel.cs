/*
 * Backs a text input whose text, error text, enabled state and selection state each raise their
 * own handler on every assignment. Text and InputText share one backing field, so writing either
 * one changes what both return, yet each raises only its own handler. The handlers are public
 * delegate fields, so outside code can replace them wholesale or invoke them.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementInteractiveTextInputViewModel : ElementInputViewModel
    {
        public EventHandler<string> ErrorTextChanged;
        public EventHandler<string> TextChanged;
        public EventHandler<string> InputTextChanged;
        public EventHandler<bool> IsEnabledChanged;
        public EventHandler<bool> IsInputSelectedChanged;

        private string _errorText;
        private bool _isEnabled;
        /// <summary>
        /// Backing field for IsInputSelected.
        /// </summary>
        private bool _isInputSelectedChanged;
        private string _text;

        public string PlaceholderText { get; }
        public string LeadingIcon { get; }
        public bool IsObfuscated { get; }
        public bool ShowErrorAutomatic { get; }
        public bool IsPasswordVisibilityButtonEnabled { get; }
        public ElementMargins? ElementMargins { get; }
        public bool IsSensitiveField { get; set; }
        public string ErrorText
        {
            get => _errorText;
            set
            {
                _errorText = value;
                ErrorTextChanged?.Invoke(this, value);
            }
        }
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                IsEnabledChanged?.Invoke(this, value);
            }
        }
        public bool IsInputSelected
        {
            get => _isInputSelectedChanged;
            set
            {
                _isInputSelectedChanged = value;
                IsInputSelectedChanged?.Invoke(this, value);
            }
        }
        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                // Raised on every assignment, even when the value is unchanged or null.
                TextChanged?.Invoke(this, value);
            }
        }
        public string InputText
        {
            get => _text;
            set
            {
                // Writes the same field that Text reads, but raises InputTextChanged, not
                // TextChanged.
                _text = value;
                InputTextChanged?.Invoke(this, value);
            }
        }
        public InputMaskType InputMaskType { get; }
        /// <summary>
        /// IsFinalInput and IsSensitiveField are the only auto-properties here with public setters;
        /// the other options are fixed by the constructor.
        /// </summary>
        public bool IsFinalInput { get; set; }

        public ElementInteractiveTextInputViewModel(
            string placeholderText,
            Action<string, string> onInput,
            bool isEnabled = true,
            string text = null,
            string errorText = null,
            string leadingIcon = null,
            bool isObfuscated = false,
            ElementMargins? elementMargins = null,
            string dataContext = null,
            bool isFinalInput = false,
            InputMaskType inputMaskType = InputMaskType.None,
            bool isSensitiveField = false,
            bool showErrorAutomatic = false,
            bool isPasswordVisibilityButtonEnabled = false) : base(onInput)
        {
            // Text, ErrorText and IsEnabled go through their setters below, but the handler fields
            // stay null until assigned after construction, so nothing is raised.
            ShowErrorAutomatic = showErrorAutomatic;
            IsPasswordVisibilityButtonEnabled = isPasswordVisibilityButtonEnabled;
            Text = text;
            PlaceholderText = placeholderText;
            ErrorText = errorText;
            LeadingIcon = leadingIcon;
            IsObfuscated = isObfuscated;
            // IsEnabled defaults to true, so an input is enabled unless the caller says otherwise.
            IsEnabled = isEnabled;
            ElementMargins = elementMargins;
            DataContext = dataContext;
            IsFinalInput = isFinalInput;
            InputMaskType = inputMaskType;
            IsSensitiveField = isSensitiveField;
        }
    }
}
