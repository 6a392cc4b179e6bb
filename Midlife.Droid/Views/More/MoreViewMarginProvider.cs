/*
 * Works out pixel margins for each row of the More list from the row's type and from whether it
 * has a neighbour above or below. Horizontal and vertical margins are found separately as pairs
 * and then joined into one ElementBasedItemMargins. All sizes come from the gutter and gutter_half
 * dimension resources of the given context.
 */
using Android.Content;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Midlife.Droid.Views.More
{
    public class MoreViewMarginProvider : IElementViewMarginProvider
    {
        private readonly Context _context;

        public MoreViewMarginProvider(Context context)
        {
            _context = context;
        }

        public ElementBasedItemMargins GetMarginsForElement(ElementViewModel currentViewModel,
            ElementViewModel previousViewModel, ElementViewModel nextViewModel = null)
        {
            var horizontalMargins = GetHorizontalMargins(currentViewModel, previousViewModel, nextViewModel);
            var verticalMargins = GetVerticalMargins(currentViewModel, previousViewModel, nextViewModel);

            return new ElementBasedItemMargins(horizontalMargins.Item1, horizontalMargins.Item2, verticalMargins.Item1,
                verticalMargins.Item2);
        }

        private Tuple<int, int> GetHorizontalMargins(ElementViewModel currentViewModel,
            ElementViewModel previousViewModel, ElementViewModel nextViewModel = null)
        {
            var horizontalMarginLeft = 0;
            var horizontalMarginRight = 0;

            switch (currentViewModel)
            {
                // A divider between two selectable items is inset on the left by one gutter. A
                // divider with any other neighbour, or at either end of the list, falls to the
                // default and spans the full width.
                case ElementDividerViewModel _
                    when previousViewModel is ElementSelectableListItemViewModel &&
                         nextViewModel is ElementSelectableListItemViewModel:
                    horizontalMarginLeft = _context.Resources.GetDimensionPixelSize(Resource.Dimension.gutter);
                    horizontalMarginRight = 0;
                    break;

                // Text rows get one gutter on both sides, whatever their neighbours are.
                case ElementTextViewModel _:
                    horizontalMarginLeft = _context.Resources.GetDimensionPixelSize(Resource.Dimension.gutter);
                    horizontalMarginRight = _context.Resources.GetDimensionPixelSize(Resource.Dimension.gutter);
                    break;

                default:
                    horizontalMarginLeft = 0;
                    horizontalMarginRight = 0;
                    break;
            }

            return new Tuple<int, int>(horizontalMarginLeft, horizontalMarginRight);
        }

        private Tuple<int, int> GetVerticalMargins(ElementViewModel currentViewModel, ElementViewModel previousViewModel,
            ElementViewModel nextViewModel = null)
        {
            var verticalMarginTop = 0;
            var verticalMarginBottom = 0;

            switch (currentViewModel)
            {
                // Text rows get a gutter above wherever they sit, even first in the list. Other
                // rows get half a gutter above only when they have no previous element.
                case ElementTextViewModel _:
                    verticalMarginTop = _context.Resources.GetDimensionPixelSize(Resource.Dimension.gutter);
                    break;
                default:
                    if (previousViewModel is null)
                    {
                        verticalMarginTop =
                            _context.Resources.GetDimensionPixelSize(Resource.Dimension.gutter_half);
                    }

                    break;
            }

            // Only a row with no next element gets half a gutter below. For example, a two-row
            // list of non-text rows gets gutter_half above row one and below row two, and nothing
            // between them.
            if (nextViewModel is null)
            {
                verticalMarginBottom = _context.Resources.GetDimensionPixelSize(Resource.Dimension.gutter_half);
            }

            return new Tuple<int, int>(verticalMarginTop, verticalMarginBottom);
        }
    }
}
