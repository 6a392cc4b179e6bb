/*
 * Configures a search input whose search callback goes to the ElementInputViewModel base. The
 * button is shown either as text or as an icon, depending on which constructor is used.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementSearchInputViewModel : ElementInputViewModel
    {
        /// <summary>
        /// Raised on every assignment to ErrorText, including when the same value is assigned
        /// again, with the new text as the argument.
        /// </summary>
        public EventHandler<string> ErrorTextChanged;
        private string _errorText;

        public string ButtonText { get; }
        public string PlaceHolderText { get; }
        public string ErrorText { get => _errorText; set { _errorText = value; ErrorTextChanged?.Invoke(this, _errorText); } }
        public ImageData ButtonIcon { get; }
        public InputMaskType InputMaskType { get; }

        /// <summary>
        /// Text-button form: ButtonIcon stays null.
        /// </summary>
        public ElementSearchInputViewModel(Action<string, string> onSearch, string buttonText, string placeHolderText, InputMaskType inputMaskType)
           : base(onSearch)
        {
            ButtonText = buttonText;
            PlaceHolderText = placeHolderText;
            InputMaskType = inputMaskType;
        }

        /// <summary>
        /// Icon-button form: ButtonText stays null, so a consumer can tell the two forms apart by
        /// which of the two is set.
        /// </summary>
        public ElementSearchInputViewModel(Action<string, string> onSearch, ImageData buttonIcon, string placeHolderText, InputMaskType inputMaskType)
            : base(onSearch)
        {
            ButtonIcon = buttonIcon;
            PlaceHolderText = placeHolderText;
            InputMaskType = inputMaskType;
        }
    }
}
