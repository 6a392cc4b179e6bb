/*
 * Describes a timeline bar with start and end labels, a float progress, a style that defaults to
 * Light and stays settable, and optional margins omitted from JSON when null.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Presentation.Elements {
  [ExcludeFromCodeCoverage]
  public sealed class ElementTimelineViewModel :ElementViewModel {
    public ElementTimelineViewModel(string startLabel, string endLabel, float progress, TimelineStyle style = TimelineStyle.Light,
      ElementMargins? elementMargins = null) {
      StartLabel = startLabel;
      EndLabel = endLabel;
      // Stored exactly as passed; no range is enforced here.
      Progress = progress;
      Style = style;
      ElementMargins = elementMargins;
    }

    public string StartLabel { get; }
    public string EndLabel { get; }
    public float Progress { get; }
    public TimelineStyle Style { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ElementMargins? ElementMargins { get; }
  }
}
