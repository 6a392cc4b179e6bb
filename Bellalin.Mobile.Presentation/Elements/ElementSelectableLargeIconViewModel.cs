/*
 * Holds a title, a bold sub-section text, image data and an async command for a selectable
 * large-icon element. Nothing can change after construction, and no margins are carried.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementSelectableLargeIconViewModel : ElementViewModel
    {
        public string Title { get; }
        public string BoldSubsection { get; }
        public ImageData ImageData { get; }
        public IAsyncCommand Command { get; }

        public ElementSelectableLargeIconViewModel(string title, string boldSubsection, ImageData imageData, IAsyncCommand command)
        {
            Title = title;
            BoldSubsection = boldSubsection;
            ImageData = imageData;
            Command = command;
        }
    }
}
