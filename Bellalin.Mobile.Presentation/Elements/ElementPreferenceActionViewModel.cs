/*
 * Describes a preference row with a title, optional detail text, an async command that takes a
 * string, and optional margins. Detail and margins default to null. Every value is fixed at
 * construction, since no property has a setter.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements
{
    [SuppressMessage("Microsoft", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [ExcludeFromCodeCoverage]
    public class ElementPreferenceActionViewModel : ElementViewModel
    {
        public string Title { get; }
        public string Detail { get; }
        public IAsyncCommand<string> ResettingAsyncCommand { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementPreferenceActionViewModel(string title,  IAsyncCommand<string> resettingAsyncCommand, string detail = null, ElementMargins? elementMargins = null)
        {
            Title = title;
            ResettingAsyncCommand = resettingAsyncCommand;
            Detail = detail;
            ElementMargins = elementMargins;
        }
    }
}
