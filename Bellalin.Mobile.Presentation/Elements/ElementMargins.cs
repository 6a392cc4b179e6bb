/*
 * Holds four edge margins, each an ElementMargin step, in an immutable struct. Values come from
 * the constructors or from a fluent chain. In that chain, a Make or And method wraps the margins
 * built so far in an ElementMarginModifier along with the edges to change, and a step call on that
 * modifier, such as External(), yields an ElementMargins again, ready for the next And. The named
 * static methods are fixed chains of that kind.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public readonly struct ElementMargins
    {
        public ElementMargin Left { get; }
        public ElementMargin Top { get; }
        public ElementMargin Right { get; }
        public ElementMargin Bottom { get; }
        
        /// <summary>
        /// A single argument binds here rather than to the four-edge constructor, because C#
        /// prefers the overload that needs no omitted defaults; the value then spreads to all four
        /// edges through the horizontal-and-vertical constructor.
        /// </summary>
        public ElementMargins(ElementMargin all = ElementMargin.None) : this
        (
            @all,
            @all
        )
        { }

        /// <summary>
        /// Two arguments bind here for the same reason, so new
        /// ElementMargins(ElementMargin.External, ElementMargin.Internal) gives External left and
        /// right and Internal top and bottom, not External left with Internal top.
        /// </summary>
        public ElementMargins(ElementMargin horizontal, ElementMargin vertical) : this
        (
            horizontal,
            vertical,
            horizontal,
            vertical
        )
        { }

        /// <summary>
        /// Each edge as the number of its ElementMargin step, e.g. (3, 4, 3, 0) gives External,
        /// MediumExternal, External, None.
        /// </summary>
        public ElementMargins(int left, int top, int right, int bottom)
            : this((ElementMargin)left, (ElementMargin)top, (ElementMargin)right, (ElementMargin)bottom)
        { }

        /// <summary>
        /// Only three or four positional arguments, or arguments named left, top, right or bottom,
        /// reach this constructor, and omitted edges get ElementMargin.None. Values are stored
        /// without checks, so an int cast by the other constructor that names no member is kept as
        /// it is.
        /// </summary>
        public ElementMargins(ElementMargin left = ElementMargin.None, ElementMargin top = ElementMargin.None, ElementMargin right = ElementMargin.None, ElementMargin bottom = ElementMargin.None)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        // These static methods are used like this:
        //   ElementMargins.MakeLeftRight().External().AndTop().Internal().AndBottom().None()
        //
        // ... gives a left and right margin of "External",
        //     a top margin of "Internal",
        //     a bottom margin of "None",
        //     and an overall value of:
        //     new ElementMargins
        //     (
        //         left: ElementMargin.External,
        //         top: ElementMargin.Internal,
        //         right: ElementMargin.External,
        //         bottom: ElementMargin.None
        //     )
        //
        // ... --or obviously, "ElementMargins()" also works

        public static ElementMarginModifier MakeAll() => new ElementMarginModifier(new ElementMargins(), ElementMarginModifier.Edge.All);
        /// <summary>
        /// The Make methods start from new ElementMargins(), which for a struct is the zeroed
        /// default value rather than a call to the optional-parameter constructors, so every edge
        /// holds ElementMargin's zero value until the chain sets it.
        /// </summary>
        public static ElementMarginModifier MakeLeft() => new ElementMarginModifier(new ElementMargins(), ElementMarginModifier.Edge.Left);
        public static ElementMarginModifier MakeTop() => new ElementMarginModifier(new ElementMargins(), ElementMarginModifier.Edge.Top);
        public static ElementMarginModifier MakeRight() => new ElementMarginModifier(new ElementMargins(), ElementMarginModifier.Edge.Right);
        public static ElementMarginModifier MakeBottom() => new ElementMarginModifier(new ElementMargins(), ElementMarginModifier.Edge.Bottom);
        public static ElementMarginModifier MakeLeftRight() => new ElementMarginModifier(new ElementMargins(), ElementMarginModifier.Edge.LeftRight);
        public static ElementMarginModifier MakeTopBottom() => new ElementMarginModifier(new ElementMargins(), ElementMarginModifier.Edge.TopBottom);

        /// <summary>
        /// The And methods pass this value on, so edges set earlier in the chain are kept unless
        /// the chosen edge overwrites them.
        /// </summary>
        public ElementMarginModifier AndLeft() => new ElementMarginModifier(this, ElementMarginModifier.Edge.Left);
        public ElementMarginModifier AndTop() => new ElementMarginModifier(this, ElementMarginModifier.Edge.Top);
        public ElementMarginModifier AndRight() => new ElementMarginModifier(this, ElementMarginModifier.Edge.Right);
        public ElementMarginModifier AndBottom() => new ElementMarginModifier(this, ElementMarginModifier.Edge.Bottom);
        public ElementMarginModifier AndLeftRight() => new ElementMarginModifier(this, ElementMarginModifier.Edge.LeftRight);
        public ElementMarginModifier AndTopBottom() => new ElementMarginModifier(this, ElementMarginModifier.Edge.TopBottom);

        // These static methods are shorthand for the equivalent declarations

        public static ElementMargins ExternalNoneExternalInternal() => MakeLeftRight()
            .External()
            .AndTop().None()
            .AndBottom().Internal();
        /// <summary>
        /// Later steps overwrite earlier ones: all four edges become External, then top becomes
        /// None, giving External, None, External, External in left, top, right, bottom order.
        /// </summary>
        public static ElementMargins ExternalNoneExternalExternal() => MakeAll()
            .External()
            .AndTop().None();
        /// <summary>
        /// Two-word names give the horizontal edges, then the vertical ones: here left and right
        /// are External and top and bottom are None.
        /// </summary>
        public static ElementMargins ExternalNone() => MakeLeftRight()
            .External()
            .AndTopBottom().None();
        public static ElementMargins ExternalExternalExternalInternal() => MakeAll()
            .External()
            .AndBottom().Internal();
        public static ElementMargins ExternalInternal() => MakeLeftRight()
            .External()
            .AndTopBottom().Internal();
        public static ElementMargins ExternalInternalExternalNone() => MakeLeftRight()
            .External()
            .AndTop().Internal()
            .AndBottom().None();
        public static ElementMargins ExternalInternalExternalExternal() => MakeAll()
            .External()
            .AndTop().Internal();
        public static ElementMargins External() => MakeAll()
             .External();
        public static ElementMargins LargeExternal() => MakeAll()
            .LargeExternal();
        public static ElementMargins ExternalRelated() => MakeLeftRight()
            .External()
            .AndTopBottom().Related();

        /// <summary>
        /// Four-word names read left, top, right, bottom: here External, MediumExternal, External,
        /// Internal.
        /// </summary>
        public static ElementMargins ExternalMediumExternalExternalInternal()=> MakeLeftRight()
            .External()
            .AndTop().MediumExternal()
            .AndBottom().Internal();

        public static ElementMargins ExternalMediumExternalExternalExternal() => MakeAll()
            .External()
            .AndTop().MediumExternal();
        public static ElementMargins Internal() => MakeAll()
            .Internal();
        public static ElementMargins Related() => MakeAll()
            .Related();
        public static ElementMargins NoneNoneNoneMediumExternal() => MakeAll()
            .None()
            .AndBottom().MediumExternal();
        public static ElementMargins None() => MakeAll()
            .None();
        public static ElementMargins NoneNoneNoneExternal() => MakeAll()
            .None()
            .AndBottom().External();
        public static ElementMargins ExternalLargeExternalExternalLargeExternal()=> MakeLeftRight()
            .External()
            .AndTopBottom().LargeExternal();
        public static ElementMargins ExternalExternalExternalLargeExternal() => MakeAll()
            .External()
            .AndBottom().LargeExternal();
    }
}
