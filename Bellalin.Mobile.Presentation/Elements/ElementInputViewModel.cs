/*
 * Base for input elements, holding the two-string input callback that each subclass constructor
 * passes in.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementInputViewModel : ElementViewModel
    {
        public Action<string, string> OnInput { get; }

        public ElementInputViewModel(Action<string, string> onInput)
        {
            OnInput = onInput;
        }
    }
}
