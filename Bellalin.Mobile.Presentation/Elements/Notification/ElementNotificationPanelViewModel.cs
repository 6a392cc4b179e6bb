/*
 * Holds a notification panel's title, its description as a links view model, a ContextualStatus
 * style defaulting to Information, optional expandable sections and optional margins.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements.Notification
{
  [ExcludeFromCodeCoverage]
  public sealed class ElementNotificationPanelViewModel:ElementViewModel
  {
    public ElementNotificationPanelViewModel(string title, ElementLinksViewModel description,
      ContextualStatus elementStyle = ContextualStatus.Information, IList<NotficationPanelExpandableViewModel> expandableSections = null, ElementMargins? elementMargins = null)
    {
      Title = title;
      Description = description;
      ExpandableSections = expandableSections;
      ElementStyle = elementStyle;
      ElementMargins = elementMargins;
    }

    public string Title { get; }
    public ElementLinksViewModel Description { get; }
    public ContextualStatus ElementStyle { get; }
    /// <summary>
    /// Declared new, so this value is stored apart from ElementViewModel.DataContext; which one a
    /// caller sees depends on the type of the reference it uses.
    /// </summary>
    public new string DataContext { get; set; }
    public IList<NotficationPanelExpandableViewModel> ExpandableSections { get; }

    public ElementMargins? ElementMargins { get; }
  }
}
