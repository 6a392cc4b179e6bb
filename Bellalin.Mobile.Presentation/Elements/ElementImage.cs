/*
 * Two view models hold data for a view to render: an image shown at a given size, and an
 * input-form action row with an icon, text and a command. Each constructor copies its arguments
 * into get-only properties, so the values cannot change after construction.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Size is required. Margins stay null unless given.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ElementImageViewModel : ElementViewModel
    {
        public ImageData Image { get; }
        public ImageSize Size { get; }
        public ElementMargins? ElementMargins { get; }

        /// <summary>
        /// A caller who passes only the image gets ImageSize.Medium and null margins, so views must
        /// handle a missing ElementMargins.
        /// </summary>
        public ElementImageViewModel(
            ImageData image,
            ImageSize size = ImageSize.Medium,
            ElementMargins? elementMargins = null)
        {
            Image = image;
            Size = size;
            ElementMargins = elementMargins;
        }
    }

    /// <summary>
    /// The constructor's imageData argument becomes LeadingIcon. Margins stay null unless given.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ElementInputFormActionViewModel : ElementViewModel
    {
        public ImageData LeadingIcon { get; }
        public string Text { get; }
        /// <summary>
        /// The command is stored as given, with no null check, so a view binding to it receives
        /// whatever the caller passed.
        /// </summary>
        public IAsyncCommand Command { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementInputFormActionViewModel(
            ImageData imageData,
            string text,
            IAsyncCommand command,
            ElementMargins? elementMargins = null)
        {
            LeadingIcon = imageData;
            Text = text;
            Command = command;
            ElementMargins = elementMargins;
        }
    }
}
