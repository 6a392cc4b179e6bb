/*
 * A horizontal bar of segments with optional margins; CollapseAllSegments sets every segment's
 * expanded state to false.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementHorizontalBarViewModel : ElementViewModel
    {
        public IList<HorizontalBarSegmentViewModel> Segments { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementHorizontalBarViewModel(
            IList<HorizontalBarSegmentViewModel> segments,
            ElementMargins? elementMargins = null)
        {
            Segments = segments;
            ElementMargins = elementMargins;
        }

        public void CollapseAllSegments()
        {
            // Segments must be non-null, and each segment is collapsed whatever its current state.
            foreach (var segment in Segments)
            {
                segment.SetIsExpanded(false);
            }
        }
    }
}
