/*
 * Picks each list row's background colour. Prioritized title-value rows get white, as do a divider
 * directly after one and a text element directly before one, so the rows around them share white.
 * Everything else gets the standard background.
 */
using Android.Content;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class SinglePaymentInAppSubmitBackgroundProvider : IElementViewBackgroundProvider
    {
        public int GetBackgroundColorResourceForElement(ElementViewModel currentViewModel, ElementViewModel previousViewModel, ElementViewModel nextViewModel = null)
        {
            switch (currentViewModel)
            {
                // The three stacked cases share one return. For example, a divider after a text
                // row, or a text row followed by a divider, fails its guard and falls through to
                // the default.
                case ElementDividerViewModel _ when previousViewModel is ElementPrioritizedTitleValueViewModel:
                case ElementTextViewModel _ when nextViewModel is ElementPrioritizedTitleValueViewModel:
                case ElementPrioritizedTitleValueViewModel _:
                    return Android.Resource.Color.White;
                default:
                    return Resource.Color.BackgroundStandard;
            }
        }
    }
}
