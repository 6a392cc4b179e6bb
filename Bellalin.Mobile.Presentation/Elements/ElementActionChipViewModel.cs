/*
 * Immutable chip element that holds a label, a contextual status, a parameterless async command
 * and optional margins, all set once by the constructor.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementActionChipViewModel : ElementViewModel
    {
        public string Text { get; }
        public ContextualStatus Status { get; }
        public IAsyncCommand Command { get; }
        /// <summary>
        /// Null when the caller omits margins, because the constructor parameter defaults to null.
        /// </summary>
        public ElementMargins? ElementMargins { get; }

        public ElementActionChipViewModel(string text, ContextualStatus status, IAsyncCommand command, ElementMargins? elementMargins = null)
        {
            Text = text;
            Status = status;
            Command = command;
            ElementMargins = elementMargins;
        }
    }
}
