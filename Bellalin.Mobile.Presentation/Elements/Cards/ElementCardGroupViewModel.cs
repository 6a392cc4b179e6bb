/*
 * A card element that nests other elements, possibly other groups, with a layout direction.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements.Cards
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementCardGroupViewModel : ElementViewModel
    {
        public IList<ElementViewModel> Elements { get; }

        public GroupLayoutDirection LayoutDirection { get; }

        /// <summary>
        /// The list is stored by reference, so later changes to it show through Elements. The
        /// direction defaults to Undefined.
        /// </summary>
        public ElementCardGroupViewModel(IList<ElementViewModel> elements, GroupLayoutDirection layoutDirection = GroupLayoutDirection.Undefined)
        {
            Elements = elements;
            LayoutDirection = layoutDirection;
        }
    }

    /// <summary>
    /// Horizontally and Vertically share values with Horizontal and Vertical.
    /// </summary>
    public enum GroupLayoutDirection
    {
        Undefined,
        Horizontal,
        Vertical,
        Horizontally = Horizontal,
        Vertically = Vertical
    }
}
