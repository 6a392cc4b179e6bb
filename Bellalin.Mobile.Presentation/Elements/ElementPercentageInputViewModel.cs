/*
 * Describes a percentage entry element: its current text value, its hint, its allowed range and
 * the callback that receives typed input.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [SuppressMessage("Microsoft", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [ExcludeFromCodeCoverage]
    public sealed class ElementPercentageInputViewModel : ElementViewModel
    {
        public int MinimumRange { get; }
        public int MaximumRange { get; }
        public string Value { get; }
        public string EntryHint { get; }
        public Action<string> OnInput { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementPercentageInputViewModel(string value, string entryHint, Action<string> onInput, ElementMargins? elementMargins = null, int minimum = 1, int maximum = 100)
        {
            Value = value;
            EntryHint = entryHint;
            OnInput = onInput;
            ElementMargins = elementMargins;
            // The range defaults to 1 through 100. The constructor checks neither that minimum is
            // below maximum nor that Value falls inside the range.
            MinimumRange = minimum;
            MaximumRange = maximum;
        }
    }
}
