/*
 * An editable value row: title, current value, a colour given as a hex string, an entry hint and
 * trailing text, plus an input mask that defaults to InputMaskType.None and an optional action
 * chip. Entered text goes out through OnInput, which the class only stores and never calls itself.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementEditableValueViewModel : ElementViewModel
    {
        public string Title { get; }
        public string Value { get; }
        public string HexColor { get; }
        public string EntryHint { get; }
        public string TrailingText { get; }
        public Action<string> OnInput { get; }
        public InputMaskType InputMaskType { get; }
        /// <summary>
        /// Null when the caller supplies no chip.
        /// </summary>
        public ElementActionChipViewModel ChipViewModel { get; }

        public ElementEditableValueViewModel(
            string title,
            string value,
            string hexColor,
            string entryHint,
            string trailingText,
            Action<string> onInput,
            InputMaskType inputMaskType = InputMaskType.None,
            ElementActionChipViewModel chipViewModel = null)
        {
            Title = title;
            Value = value;
            HexColor = hexColor;
            EntryHint = entryHint;
            TrailingText = trailingText;
            OnInput = onInput;
            InputMaskType = inputMaskType;
            ChipViewModel = chipViewModel;
        }
    }
}
