/*
 * A card label with an optional action given as a tuple of a link text and an async command. Null
 * means the label has no action.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements.Cards
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementCardLabelCallToActionViewModel : ElementViewModel
    {
        public string Description { get; }

        public Tuple<string, IAsyncCommand> CallToAction { get; }

        public ElementCardLabelCallToActionViewModel(string description, Tuple<string, IAsyncCommand> callToAction = null)
        {
            Description = description;
            CallToAction = callToAction;
        }
    }
}
