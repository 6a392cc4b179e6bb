/*
 * Drives a free-text box with an optional character limit, where zero means unlimited. Each Text
 * assignment rebuilds a hint from the new length and routes it to the remaining-characters
 * counter, or to ErrorText once the limit is exceeded, raising TextChanged first.
 */
using System;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementFreeTextInputViewModel : ElementInputViewModel
    {
        public event EventHandler<string> TextChanged;
        public event EventHandler<string> ErrorTextChanged;

        private string _errorText;
        private string _text;

        public string Text
        {
            get => _text;
            set
            {
                _text = value;

                // Text must not be null, since its length is read before anything else happens.
                var hintText = GetHintText(value.Length);

                // When a character limit has been set and the user has exceeded it,
                // show the error and don't indicate the remaining characters
                if (value.Length > CharacterLimit && CharacterLimit != 0)
                {
                    // With a limit of 10, a 12-character value gives a count of -2, so the counter
                    // is blanked and the too-many hint becomes the error; exactly 10 characters is
                    // not over the limit and takes the else branch with 0 remaining.
                    CharactersRemainingCounterText = string.Empty;
                    TextChanged?.Invoke(this, value);
                    ErrorText = hintText;
                }
                else
                {
                    CharactersRemainingCounterText = hintText;
                    TextChanged?.Invoke(this, value);
                    ErrorText = null;
                }
            }
        }
        public string ErrorText
        {
            get => _errorText;
            set
            {
                _errorText = value;
                ErrorTextChanged?.Invoke(this, value);
            }
        }
        public string CharactersRemainingCounterText { get; private set; }
        public int CharacterLimit { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementFreeTextInputViewModel(
            Action<string, string> onInput,
            int characterLimit = 0,
            ElementMargins? elementMargins = null) : base(onInput)
        {
            // Both values are set directly rather than through Text, so no events fire and
            // ErrorText stays null until the first edit.
            CharactersRemainingCounterText = string.Empty;
            CharacterLimit = characterLimit;
            _text = string.Empty;
            ElementMargins = elementMargins;
        }

        private string GetHintText(int characterCount)
        {
            var output = string.Empty;
            if(CharacterLimit != 0)
            {
                var count = CharacterLimit - characterCount;
                // The singular word is chosen when the absolute count is 1, so one character
                // remaining and one character over both use it; a count of zero takes the plural.
                var chars = Math.Abs(count) == 1 ? ElementStringResources.ElementFreeTextInputViewModelCharacterErrorText : ElementStringResources.ElementFreeTextInputViewModelCharactersErrorText;
                var extra = count < 0 ? ElementStringResources.ElementFreeTextInputViewModelTooManyTextFormat : ElementStringResources.ElementFreeTextInputViewModelRemainingTextFormat;
                
                output = string.Format(ElementStringResources.ElementFreeTextInputViewModelTextFormat, Math.Abs(count), chars, extra);
            }
            return output;
        }
    }
}
