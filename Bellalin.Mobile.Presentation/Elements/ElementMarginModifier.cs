/*
 * Produces a copy of an ElementMargins value in which one edge, a pair of opposite edges, or all
 * four edges take a new margin. The constructor fixes the source margins and which edge to change.
 * Each public method then supplies the margin and returns the result, and the stored source is
 * left as it was. Every named method forwards a preset ElementMargin to the same SetEdge switch,
 * while Set accepts any margin.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementMarginModifier
    {
        /// <summary>
        /// The margins the result is built from; every edge that is not selected is copied from
        /// here unchanged.
        /// </summary>
        private readonly ElementMargins _margins;
        private readonly Edge _edge;

        public ElementMarginModifier(ElementMargins margins, Edge edge)
        {
            _margins = margins;
            _edge = edge;
        }

        public ElementMargins Set(ElementMargin margin)
            => SetEdge(margin);

        public ElementMargins None()
            => SetEdge(ElementMargin.None);

        public ElementMargins Related()
            => SetEdge(ElementMargin.Related);

        public ElementMargins Internal()
            => SetEdge(ElementMargin.Internal);

        public ElementMargins External()
            => SetEdge(ElementMargin.External);

        public ElementMargins MediumExternal()
            => SetEdge(ElementMargin.MediumExternal);

        public ElementMargins LargeExternal()
            => SetEdge(ElementMargin.LargeExternal);

        public ElementMargins ExtraLargeExternal()
            => SetEdge(ElementMargin.ExtraLargeExternal);

        public ElementMargins ExtraExtraLargeExternal()
            => SetEdge(ElementMargin.ExtraExtraLargeExternal);

        /// <summary>
        /// Each case passes the four values to the ElementMargins constructor in Left, Top, Right,
        /// Bottom order. For example, a source of (A, B, C, D) with Edge.LeftRight and Related
        /// gives (Related, B, Related, D). An Edge value outside the seven listed matches no case
        /// and yields default(ElementMargins).
        /// </summary>
        private ElementMargins SetEdge(ElementMargin newMargin)
        {
            ElementMargins margins = default;

            switch (_edge)
            {
                case Edge.Left:
                    {
                        margins = new ElementMargins(newMargin, _margins.Top, _margins.Right, _margins.Bottom);
                        break;
                    }

                case Edge.Top:
                    {
                        margins = new ElementMargins(_margins.Left, newMargin, _margins.Right, _margins.Bottom);
                        break;
                    }

                case Edge.Right:
                    {
                        margins = new ElementMargins(_margins.Left, _margins.Top, newMargin, _margins.Bottom);
                        break;
                    }

                case Edge.Bottom:
                    {
                        margins = new ElementMargins(_margins.Left, _margins.Top, _margins.Right, newMargin);
                        break;
                    }

                case Edge.LeftRight:
                    {
                        margins = new ElementMargins(newMargin, _margins.Top, newMargin, _margins.Bottom);
                        break;
                    }

                case Edge.TopBottom:
                    {
                        margins = new ElementMargins(_margins.Left, newMargin, _margins.Right, newMargin);
                        break;
                    }

                case Edge.All:
                    {
                        margins = new ElementMargins(newMargin, newMargin, newMargin, newMargin);
                        break;
                    }
            }

            return margins;
        }

        /// <summary>
        /// LeftRight, TopBottom and All set several edges at once; the other members each name a
        /// single edge.
        /// </summary>
        public enum Edge
        {
            Left,
            Top,
            Right,
            Bottom,
            LeftRight,
            TopBottom,
            All
        }
    }
}
