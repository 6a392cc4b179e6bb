/*
 * Read-only data for an empty-state card: title, subtitle and image, plus an optional link that
 * pairs a string with an IAsyncCommand, and an optional action. Both optional parts default to
 * null, so code reading them has to check.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementEmptyStateCardViewModel : ElementViewModel
    {
        public string Title { get; }
        public string Subtitle { get; }
        public ImageData ImageData { get; }
        public Tuple<string, IAsyncCommand> Link { get; }
        public ElementActionViewModel Action { get; }

        public ElementEmptyStateCardViewModel(
            string title,
            string subtitle,
            ImageData imageData,
            Tuple<string, IAsyncCommand> link = null,
            ElementActionViewModel action = null)
        {
            Title = title;
            Subtitle = subtitle;
            ImageData = imageData;
            Link = link;
            Action = action;
        }
    }
}
