/*
 * Describes one expandable section of a notification panel: title, description, a click handler,
 * and a visibility flag that changes only through SetVisibility.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements.Notification
{
  [ExcludeFromCodeCoverage]
  public sealed class NotficationPanelExpandableViewModel
  {
    public NotficationPanelExpandableViewModel(string title, string description, EventHandler<int> onClick, bool isVisible = false)
    {
      Title = title;
      Description = description;
      OnClick = onClick;
      IsVisible = isVisible;
    }

    public string Title { get; }
    public string Description { get;}
    public EventHandler<int> OnClick { get; set; }
    public EventHandler<bool> OnToggleVisibility { get; set; }
    public bool IsVisible { get; private set; }

    /// <summary>
    /// Invokes OnToggleVisibility on every call with the new value; because it is a delegate
    /// property, assigning it replaces any earlier handler.
    /// </summary>
    public void SetVisibility(bool visible)
    {
      IsVisible = visible;
      OnToggleVisibility?.Invoke(this, IsVisible);
    }
  }
}
