/*
 * The abstract shape of a call-to-action item: a title, an image, an async click command and
 * accessibility identifiers. Subclasses supply the storage for all four.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.CallToAction
{
    public abstract class BaseDetailsCallToActionItemViewModel
    {
        public abstract string Title { get; set; }
        public abstract string Image { get; set; }
        public abstract IAsyncCommand CallToActionClickedCommand { get; set; }
        public abstract DetailsCallToActionItemAccessibilityIdentifiers AccessibilityIdentifiers { get; set; }
    }
}
