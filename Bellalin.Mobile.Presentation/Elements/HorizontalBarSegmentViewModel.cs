/*
 * Describes one coloured segment of a horizontal bar with a fixed percentage and settable colour
 * and rounding flags; SetIsExpanded stores the expansion state and notifies subscribers.
 */
using System;

namespace Bellalin.Mobile.Presentation.Elements
{
  public class HorizontalBarSegmentViewModel
  {
    public string ColorHex { get; set; }
    public float Percentage { get; }
    public bool ShouldRoundStart { get; set; }
    public bool ShouldRoundEnd { get; set;  }
    public bool IsExpanded { get; private set; }

    public event EventHandler<bool> ExpansionToggledEvent;

    public HorizontalBarSegmentViewModel(string colorHex, float percentage, bool shouldRoundStart = false, bool shouldRoundEnd = false)
    {
      ColorHex = colorHex;
      Percentage = percentage;
      ShouldRoundStart = shouldRoundStart;
      ShouldRoundEnd = shouldRoundEnd;
    }

    /// <summary>
    /// Raises ExpansionToggledEvent with the new state on every call, even when the value is
    /// unchanged.
    /// </summary>
    public void SetIsExpanded(bool value)
    {
      IsExpanded = value;
      ExpansionToggledEvent?.Invoke(this, IsExpanded);

    }
  }
}
