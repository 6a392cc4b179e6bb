/*
 * Supplies the percent, point and pound separator strings for IValueSeparatorResources by
 * forwarding each read to CommonStrings.
 */
namespace Bellalin.Mobile.ViewModels.Resources
{
    public class ValueSeparatorResources : IValueSeparatorResources
    {
        public string ValueSeparatorPercent => CommonStrings.ValueSeparatorPercent;
        public string ValueSeparatorPoint => CommonStrings.ValueSeparatorPoint;
        public string ValueSeparatorPound => CommonStrings.ValueSeparatorPound;
    }
}
