/*
 * Bit flags that combine. For example, HighlightValue | Selectable is 9. ColoredValue and
 * LeftAligned reuse existing bits.
 */
using System;

namespace Bellalin.Mobile.Presentation.Elements.Details
{
    [Flags]
    public enum ElementTitleValueOptions
    {
        None = 0,
        HighlightValue = 1 << 0,
        LeftAlignedValue = 1 << 1,
        ColoredValue = HighlightValue,
        LeftAligned = LeftAlignedValue,
        CopyToClipboard = 1 << 2,
        Selectable = 1 << 3,
        MultilineContent = 1 << 4,
        LabelBodySize = 1 << 5,
    }
}
