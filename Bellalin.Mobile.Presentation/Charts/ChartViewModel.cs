/*
 * Settings for a simple chart: a list of named, colored values plus border, animation, legend,
 * value-annotation and tooltip switches. Every property is settable and unchecked.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Charts
{
    [ExcludeFromCodeCoverage]
    public sealed class ChartViewModel
    {
        public IList<ChartDataItem> ChartData { get; set; }

        public string BorderColor { get; set; }

        public float BorderWidth { get; set; }

        public bool IsAnimated { get; set; }

        public bool ShouldIncludeLegend { get; set; }

        public bool ShouldAnnotateValues { get; set; }

        public bool TooltipEnabled { get; set; }
    }
}
