/*
 * Contextual information element whose text and bold fragments can be replaced after construction,
 * while its single action, a tuple of text and async command, stays fixed.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Contextual Information element view model.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ElementContextualInfoViewModel : ElementViewModel
    {
        /// <summary>
        /// Settable so the text can change later; nothing here raises a notification when it does.
        /// </summary>
        public string Text { get; set; }
        public IList<string> BoldText { get; set; }
        public Tuple<string, IAsyncCommand> Command { get; }

        public ElementContextualInfoViewModel(string text, IList<string> boldText,
            Tuple<string, IAsyncCommand> command)
        {
            Text = text;
            BoldText = boldText;
            Command = command;
        }
    }
}
