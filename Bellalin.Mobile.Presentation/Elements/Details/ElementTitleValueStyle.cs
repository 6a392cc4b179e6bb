/*
 * Legacy title/value styles, marked obsolete. Default, WithoutBullet and Horizontal all equal
 * Regular; Detail3 equals Standard.
 */
using System;

namespace Bellalin.Mobile.Presentation.Elements.Details
{
    [Obsolete("These styles are obsolete. Use the ElementTextStyleProvider styling text.")]
    public enum ElementTitleValueStyle
    {
        Regular,
        SemiBold,
        SemiBoldRegularValue,
        Dialog,
        Standard,
        SemiBoldValue,
        SemiBoldNotRightAligned,
        Default = Regular,
        WithoutBullet = Regular,
        Horizontal = Regular,
        Detail3 = Standard,
        SupplementaryCardTitleRight = SemiBoldValue,
    }
}
