/*
 * Bulleted list element holding its entry strings, a text style that defaults to
 * BodyRegularStandard, and optional margins.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementBulletedListViewModel : ElementViewModel
    {
        public IList<string> Entries { get; }
        public ElementTextStyle TextStyle { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementBulletedListViewModel(IList<string> entries, ElementTextStyle textStyle = ElementTextStyle.BodyRegularStandard, ElementMargins? elementMargins = null)
        {
            // Stores the caller's list reference, so later changes to that list show through
            // Entries.
            Entries = entries;
            TextStyle = textStyle;
            this.ElementMargins = elementMargins;
        }
    }
}
