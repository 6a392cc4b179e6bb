/*
 * Models a link with an icon and optional margins. LinkAction is an asynchronous delegate stored
 * as passed, and this class never invokes it, so it runs only when other code calls it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementLinkWithIconViewModel : ElementViewModel
    {
        public string Icon { get; }
        public string LinkText { get; }
        public Func<Task> LinkAction { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementLinkWithIconViewModel(
            string icon,
            string linkText,
            Func<Task> linkAction,
            ElementMargins? elementMargins = null)
        {
            Icon = icon;
            LinkText = linkText;
            LinkAction = linkAction;
            ElementMargins = elementMargins;
        }
    }
}
