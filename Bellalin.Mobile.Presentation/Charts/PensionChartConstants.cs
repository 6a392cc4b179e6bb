/*
 * Fixed styling values and label formats for the pension area chart, matching AreaChartViewModel's
 * settings one for one. Each format string has a single {0} slot, fitting the one argument
 * GetValueLabelText passes. For example, 1,234 formatted with the thousands format gives "£1.2k",
 * with the decimal separator following the current culture. Because these are const, their values
 * are copied into callers at build time, so any change needs those callers rebuilt.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Charts
{
    [ExcludeFromCodeCoverage]
    public sealed class PensionChartConstants
    {
        public const string LineColorHex = "#FFCC00";
        public const string GradientTopColorHex = "#55FFCC00";
        public const string GradientBottomColorHex = "#00000000";
        public const string ChartBackgroundColorHex = "#122D44";
        public const string DashedLinesColorHex = "#55D9D9D9";
        public const string XLabelColorHex = "#FFFFFF";
        public const string YLabelColorHex = "#CCCCCC";
        public const int XLabelFontSize = 12;
        public const int YLabelFontSize = 14;
        public const int LineWidth = 2;
        public const bool TooltipEnabled = false;
        public const bool EnableAnimation = true;
        public const double AnimationDurationSeconds = 1.5d;
        public const string TooltipBackgroundColorHex = "#FFFFFF";
        public const string TooltipBorderColorHex = "#D9D9D9";
        public const string TooltipFontColorHex = "#122D44";
        public const int TooltipFontSize = 16;
        public const string FundChartValueUnderHundredFormat = "£{0}";
        public const string FundChartValueUnderMillionFormat = "£{0}k";
        public const string FundChartValueOverMillionFormat = "£{0}m";
    }
}
