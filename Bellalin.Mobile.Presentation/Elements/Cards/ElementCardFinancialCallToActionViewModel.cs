/*
 * A card element showing a title and a value, with an optional async command. The command defaults
 * to null when the element is not actionable.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements.Cards
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementCardFinancialCallToActionViewModel : ElementViewModel
    {
        public string Title { get; }

        public string Value { get; }
        
        public IAsyncCommand Command { get; }

        public ElementCardFinancialCallToActionViewModel(string title, string value, IAsyncCommand command = null)
        {
            Title = title;
            Value = value;
            Command = command;
        }
    }
}
