/*
 * Separator strings named for percent, point and pound values.
 */
namespace Bellalin.Mobile.ViewModels.Resources
{
    public interface IValueSeparatorResources
    {
        string ValueSeparatorPercent { get; }
        string ValueSeparatorPoint { get; }
        string ValueSeparatorPound { get; }
    }
}
