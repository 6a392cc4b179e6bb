/*
 * Computes pixel margins for each element in a list. Horizontal margins depend on the current
 * element alone, while vertical margins also look at its previous and next neighbours. Both pairs
 * are packed into one ElementBasedItemMargins. Dimension resources are resolved through the stored
 * Context on every call, so the values follow that context's resources.
 */
using System;
using Android.Content;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class SinglePaymentInAppSubmitMarginProvider : IElementViewMarginProvider
    {
        private readonly Context _context;
		
        public SinglePaymentInAppSubmitMarginProvider(Context context)
        {
            _context = context;
        }
		
        public ElementBasedItemMargins GetMarginsForElement(ElementViewModel currentViewModel, ElementViewModel previousViewModel, ElementViewModel nextViewModel = null)
        {
            var (horizontalStartMargin, horizontalEndMargin) = GetHorizontalMargins(currentViewModel);
            var (verticalTopMargin, verticalBottomMargin) = GetVerticalMargins(currentViewModel, previousViewModel, nextViewModel);

            return new ElementBasedItemMargins(horizontalStartMargin, horizontalEndMargin, verticalTopMargin, verticalBottomMargin);
        }

        /// <summary>
        /// Dividers keep zero side margins; every other element gets PaddingSmall on both sides.
        /// </summary>
        private Tuple<int, int> GetHorizontalMargins(ElementViewModel currentViewModel)
        {
            var startMargin = 0;
            var endMargin = 0;

            if (!(currentViewModel is ElementDividerViewModel))
            {
                startMargin = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
                endMargin = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
            }

            return new Tuple<int, int>(startMargin, endMargin);
        }

        private Tuple<int, int> GetVerticalMargins(ElementViewModel currentViewModel, ElementViewModel previousViewModel, ElementViewModel nextViewModel)
        {
            // The first matching arm wins, so each guarded arm sits above the unguarded arm for
            // the same type. For example, an action after a check box gets PaddingMedium, while
            // any other action gets PaddingSmall. A text element after an image gets PaddingSmall,
            // and one after a heading-less neighbour such as an action matches no arm and takes
            // PaddingExtraSmall.
            var topMarginResource = currentViewModel switch
            {
                ElementActionViewModel _ when previousViewModel is ElementCheckBoxViewModel or ElementTextViewModel => Resource.Dimension.PaddingMedium,
                ElementCheckBoxViewModel _ => Resource.Dimension.PaddingMedium,
                ElementDividerViewModel _ => Resource.Dimension.PaddingMedium,
                ElementImageViewModel _ => Resource.Dimension.PaddingMedium,
                ElementStepCounterViewModel _ => Resource.Dimension.PaddingMedium,
                ElementPrioritizedTitleValueViewModel _ when previousViewModel is ElementDividerViewModel => Resource.Dimension.PaddingMedium,
                ElementTextViewModel _ when previousViewModel is ElementDividerViewModel or ElementProgressIndicatorViewModel =>
                    Resource.Dimension.PaddingMedium,
                ElementActionViewModel _ => Resource.Dimension.PaddingSmall,
                ElementPrioritizedTitleValueViewModel _ => Resource.Dimension.PaddingSmall,
                ElementTextViewModel _ when previousViewModel is ElementImageViewModel => Resource.Dimension.PaddingSmall,
                _ => Resource.Dimension.PaddingExtraSmall
            };

            // A zero resource id is treated as no margin rather than passed to
            // GetDimensionPixelSize.
            var topMargin = topMarginResource != 0 ? _context.Resources.GetDimensionPixelSize(topMarginResource) : 0;
            // Only the last element, the one with a null nextViewModel, gets a bottom margin, so
            // gaps between rows come from top margins alone. Because nextViewModel defaults to
            // null, a caller that omits it always gets this bottom margin.
            var bottomMargin = nextViewModel == null ? _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingMedium) : 0;

            return new Tuple<int, int>(topMargin, bottomMargin);
        }
    }
}
