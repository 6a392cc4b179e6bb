/*
 * Holds a title-value card: title and value text, a hex colour, an icon type, optional margins,
 * optional string-command pairs and a highlight flag; only ColorHex can change after construction.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Presentation.Elements.Details {
  [ExcludeFromCodeCoverage]
  public sealed class ElementTitleValueCardViewModel : ElementViewModel {
    public ElementTitleValueCardViewModel(string title, string value, string colorHex, TitleValueCardIconType icon = TitleValueCardIconType.None, ElementMargins? elementMargins = null, IList<KeyValuePair<string, IAsyncCommand>> linksWithCommands = null, bool shouldHighlightValue = false) {
      Title = title;
      Value = value;
      ColorHex = colorHex;
      Icon = icon;
      ElementMargins = elementMargins;
      LinksWithCommands = linksWithCommands;
      ShouldHighlightValue = shouldHighlightValue;
    }

    public string Title { get; }
    public string Value { get; }
    public string ColorHex { get; set; }
    public TitleValueCardIconType Icon { get; }

    /// <summary>
    /// Null margins are left out of serialized JSON rather than written as null.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ElementMargins? ElementMargins { get; }

    /// <summary>
    /// Null when the caller passes none; each entry pairs a string with an async command, and the
    /// list is kept by reference.
    /// </summary>
    public IList<KeyValuePair<string, IAsyncCommand>> LinksWithCommands { get; }
    public bool ShouldHighlightValue { get; }
  }
}
