/*
 * Builds an area-chart view model showing a pension fund's value over time. Each monthly change
 * entry becomes a point dated the first of its month. The product's current fund value is then
 * added at its own date. When that date falls on the 1st, it replaces that month's entry so that
 * two points don't share a date. Points are sorted by date and returned with fixed styling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Charts;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class PensionChartOperation : IPensionChartOperation
    {
        public AreaChartViewModel GetMonthlyFundValuesChartData(PensionProduct pensionProduct, IEnumerable<MonthlyValueChangeEntry> valueChanges)
        {
            var chartData = valueChanges
                .Select(x => new AreaChartDataItem(FirstDayOfMonth(x.Year, x.Month), x.FundValue))
                .ToList();

            if (pensionProduct.FundValueDate.HasValue)
            {
                // A current value dated the 1st would land on the same date as its month's entry,
                // so that entry is dropped. A value dated the 15th instead sits after it.
                if (pensionProduct.FundValueDate.Value.Day == 1)
                {
                    // Only the first entry matching both year and month is removed.
                    var oldDataItem = chartData.FirstOrDefault(r => r.Date.Month == pensionProduct.FundValueDate.Value.Month 
                        && r.Date.Year == pensionProduct.FundValueDate.Value.Year);
                    if (oldDataItem != null)
                    {
                        chartData.Remove(oldDataItem);
                    }
                }

                chartData.Add(new AreaChartDataItem(pensionProduct.FundValueDate.Value, pensionProduct.FundValue.Value));
            }

            return new AreaChartViewModel
            {
                ChartData = chartData.OrderBy(x => x.Date).ToList(),
                LineColorHex = "#FFCC00",
                GradientTopColorWithTransparencyHex = "#55FFCC00",
                GradientBottomColorWithTransparencyHex = "#00000000",
                ChartBackgroundColorHex = "#122D44",
                DashedLinesColorWithTransparencyHex = "#55D9D9D9",
                XLabelColorHex = "#FFFFFF",
                XLabelFontSize = 12,
                YLabelColorHex = "#CCCCCC",
                YLabelFontSize = 14,
                LineWidth = 2,
                TooltipEnabled = false,
                EnableAnimation = true,
                AnimationDurationSeconds = 1.5,
                FundUnderHundredFormat = "£{0}",
                FundUnderMillionFormat = "£{0}k",
                FundOverMillionFormat = "£{0}m",
                TooltipBackgroundColorHex = "#FFFFFF",
                TooltipBorderColorHex = "#D9D9D9",
                TooltipFontColorHex = "#122D44",
                TooltipFontSize = 16
            };
        }

        private static DateTime FirstDayOfMonth(int year, int month)
        {
            // Throws ArgumentOutOfRangeException if an entry's month is outside 1–12.
            return new DateTime(year, month, 1);
        }
    }
}
