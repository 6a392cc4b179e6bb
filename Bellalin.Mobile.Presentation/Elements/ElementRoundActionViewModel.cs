/*
 * Describes a round action made of a label, image data, an async command that takes a string, and
 * optional margins. All of these are fixed at construction because no property has a setter.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementRoundActionViewModel : ElementViewModel
    {
        public string Text { get; }
        public ImageData ImageData { get; }
        public IAsyncCommand<string> Command { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementRoundActionViewModel(string text, ImageData imageData, IAsyncCommand<string> command,
            ElementMargins? elementMargins = null)
        {
            Text = text;
            ImageData = imageData;
            Command = command;
            ElementMargins = elementMargins;
        }
    }
}
