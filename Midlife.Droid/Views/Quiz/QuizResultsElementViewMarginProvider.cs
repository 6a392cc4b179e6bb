/*
 * Gives every quiz result row a one-gutter inset on both sides. The top margin is picked from the
 * row's type and the row above it. The bottom margin is half a gutter for the last row and zero
 * otherwise.
 */
using Android.Content;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Midlife.Droid.Views.Quiz
{
    public class QuizResultsElementViewMarginProvider : IElementViewMarginProvider
    {
        private readonly Context _context;

        public QuizResultsElementViewMarginProvider(Context context)
        {
            _context = context;
        }

        public ElementBasedItemMargins GetMarginsForElement(ElementViewModel currentViewModel,
            ElementViewModel previousViewModel, ElementViewModel nextViewModel = null)
        {
            var horizontalMargin = _context.Resources.GetDimensionPixelSize(Resource.Dimension.gutter);
            var verticalMargins = GetVerticalMargins(currentViewModel, previousViewModel, nextViewModel);

            return new ElementBasedItemMargins(horizontalMargin, horizontalMargin, verticalMargins.Item1,
                verticalMargins.Item2);
        }

        private Tuple<int, int> GetVerticalMargins(ElementViewModel currentViewModel, ElementViewModel previousViewModel,
            ElementViewModel nextViewModel = null)
        {
            // Holds a dimension resource id, not pixels; it is turned into pixels once, on return.
            int verticalMarginTop;

            switch (currentViewModel)
            {
                // Case order matters. A text row after another text row, or a title pill after
                // another title pill, matches here first and gets a third of a gutter. A text row
                // after anything else falls through to gutter_half below. A title pill after a
                // text row gets the full gutter.
                case ElementTextViewModel _ when previousViewModel is ElementTextViewModel _:
                case ElementTitlePillViewModel _ when previousViewModel is ElementTitlePillViewModel _:
                    verticalMarginTop = Resource.Dimension.gutter_third;
                    break;

                case ElementProgressViewModel _:
                case ElementTextViewModel _:
                    verticalMarginTop = Resource.Dimension.gutter_half;
                    break;

                default:
                    verticalMarginTop = Resource.Dimension.gutter;
                    break;
            }

            int verticalMarginBottom = nextViewModel is null ? _context.Resources.GetDimensionPixelSize(Resource.Dimension.gutter_half) : 0;

            return new Tuple<int, int>(_context.Resources.GetDimensionPixelSize(verticalMarginTop), verticalMarginBottom);
        }
    }
}
