/*
 * Exposes six get-only texts, three of them numbered tick items that pair up only by name.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IBookGuidanceCallResources
    {
        string MainText { get; }

        string TickOneText { get; }

        string TickTwoText { get; }

        string TickThreeText { get; }

        string HintText { get; }

        string ButtonText { get; }
    }
}
