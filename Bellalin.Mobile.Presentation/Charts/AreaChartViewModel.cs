/*
 * Holds the data points and every styling setting for an area chart as settable properties with no
 * checks. It also turns a fund value into a short label by picking one of three format strings by
 * size.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Charts
{
    public class AreaChartViewModel
    {
        public IList<AreaChartDataItem> ChartData { get; set; }

        public int Resolution { get; set; }

        public string LineColorHex { get; set; }

        public string GradientTopColorWithTransparencyHex { get; set; }

        public string GradientBottomColorWithTransparencyHex { get; set; }

        public string ChartBackgroundColorHex { get; set; }
        
        public string DashedLinesColorWithTransparencyHex { get; set; }

        public string XLabelColorHex { get; set; }

        public int XLabelFontSize { get; set; }

        public string YLabelColorHex { get; set; }

        public int YLabelFontSize { get; set; }

        public int LineWidth { get; set; }

        public bool TooltipEnabled { get; set; }

        public bool EnableAnimation { get; set; }

        public double AnimationDurationSeconds { get; set; }

        public string FundUnderHundredFormat { get; set; }

        public string FundUnderMillionFormat { get; set; }

        public string FundOverMillionFormat { get; set; }

        public string TooltipBackgroundColorHex { get; set; }

        public string TooltipBorderColorHex { get; set; }

        public string TooltipFontColorHex { get; set; }

        public int TooltipFontSize { get; set; }

        /// <summary>
        /// Rounds to whole units, then scales: 1,234.4 becomes 1234, then 1.234 thousands rounded
        /// to 1.2, passed as {0} to FundUnderMillionFormat. The chosen format must be set, because
        /// String.Format throws on a null format.
        /// </summary>
        public string GetValueLabelText(double fundValue)
        {
            string result;
            // Math.Round rounds halves to even here, so 2.5 gives 2. A value of 99.6 rounds to 100
            // and so takes the thousands branch, giving 0.1.
            var valueToFormat = Math.Round(fundValue, 0);
            // Negative values never reach 100, so they are always formatted whole with the
            // under-hundred format.
            if (valueToFormat >= 100)
            {
                // At 999,950 the millions branch gives 0.99995, which rounds to 1.0, while 999,949
                // still shows as 999.9 in thousands.
                if (valueToFormat >= 999_950)
                {
                    valueToFormat = Math.Round(valueToFormat / Math.Pow(10, 6), 1);
                    result = String.Format(FundOverMillionFormat, valueToFormat);
                }
                else
                {
                    valueToFormat = Math.Round(valueToFormat / Math.Pow(10, 3), 1);
                    result = String.Format(FundUnderMillionFormat, valueToFormat);
                }
            }
            else
            {
                result = String.Format(FundUnderHundredFormat, valueToFormat);
            }
            return result;
        }
    }
}
