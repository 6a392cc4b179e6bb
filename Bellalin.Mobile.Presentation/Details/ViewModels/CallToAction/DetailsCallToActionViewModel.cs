/*
 * Holds the call-to-action items for a details screen. Initialize passes the list to
 * Throw.IfNullOrLarge with a cap of four and stores it only after that call returns. In the style
 * enum, Primary through LinkText take 0 to 12 in order, and every later name equals one of them,
 * so a switch can use only one name per value.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.CallToAction
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsCallToActionViewModel
    {
        /// <summary>
        /// Upper limit on items in the bar; a longer list is rejected by Initialize.
        /// </summary>
        private const int MaxCallToActionCount = 4;
        
        /// <summary>
        /// Private setter: only Initialize assigns this. It stores the caller's list reference, so
        /// later edits to that list show here.
        /// </summary>
        public IList<BaseDetailsCallToActionItemViewModel> CallToActionList { get; private set; }

        /// <summary>
        /// Must be called before CallToActionList is read, since the list stays null until then.
        /// </summary>
        public void Initialize(IList<BaseDetailsCallToActionItemViewModel> callToActionList)
        {
            // Checked before assigning, so a rejected list leaves any earlier list in place.
            Throw.IfNullOrLarge(callToActionList, MaxCallToActionCount, nameof(callToActionList));

            CallToActionList = callToActionList;
        }
    }
}

namespace Bellalin.Mobile.Presentation.Details.ViewModels
{
    /// <summary>
    /// Unknown is 0, the value of any unset field of this type.
    /// </summary>
    public enum CallToActionProcessType
    {
        Unknown,
        Renew,
        CreateQuote,
    }

    public enum CallToActionStyleType
    {
        Primary,
        PrimaryDark,
        Secondary,
        Tertiary,
        Call,
        Custom,
        IncreaseLimit,
        LinkMedium,
        SingleHuge,
        Minimal,
        NarrowTertiary,
        Border,
        LinkText,
        /// <summary>
        /// Aliases start here and all carry initializers. A base style added below them without one
        /// would take the previous value plus one: after TextOnly (7) it would be 8, clashing with
        /// SingleHuge.
        /// </summary>
        Action = Primary,
        PrimaryCTA = Primary,
        MediumPrimary = Primary,
        Filled = Primary,
        Contained = Primary,
        BorderedWithSecondaryColorScheme = Secondary,
        Clear = Tertiary,
        Quaternary = Tertiary,
        Text = LinkMedium,
        BareText = LinkMedium,
        InlineText = LinkMedium,
        ActionTitleWithHintBelow = Custom,
        None = Custom,
        Divider = Custom,
        Error = Custom,
        Main = Primary,
        PrimaryAction = Primary,
        Positive = Primary,
        Standard = Primary,
        Stand = Standard,
        Red = Primary,
        NoBorder = Tertiary,
        Link = Tertiary,
        BlueText = Link,
        BlueSmall = Link,
        AccentText = LinkMedium,
        ButtonPrimary = Primary,
        DarkBackgroundPrimaryButton = PrimaryDark,
        ForwardButtonOnly = Primary,
        MainButton = Primary,
        NeedHelp = Tertiary,
        OpenInNewWindow = LinkMedium,
        Primary1 = Primary,
        StandardWhite = Secondary,
        TextOnly = LinkMedium,
    }
}
