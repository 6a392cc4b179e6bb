/*
 * Banner element with an image, text and two labelled actions, each a tuple of text and async
 * command. Visibility is its only mutable state: every assignment to Visible raises
 * VisibilityChanged, even when the value does not change.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementBannerViewModel : ElementViewModel
    {
        private bool _visible;

        public EventHandler<bool> VisibilityChanged { get; set; }

        public ImageData ImageData { get; }
        public string Text { get; }
        public Tuple<string, IAsyncCommand> LeadingAction { get; }
        public Tuple<string, IAsyncCommand> TrailingAction { get; }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                VisibilityChanged?.Invoke(this, _visible);
            }
        }

        public ElementBannerViewModel(ImageData imageData, string text, Tuple<string, IAsyncCommand> leadingAction, Tuple<string, IAsyncCommand> trailingAction, bool visible)
        {
            ImageData = imageData;
            Text = text;
            LeadingAction = leadingAction;
            TrailingAction = trailingAction;
            // Goes through the setter, but handlers can only be attached after construction, so
            // this first assignment reaches no listener.
            Visible = visible;
        }
    }
}
