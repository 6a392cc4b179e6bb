/*
 * Holds one title-value row with an optional list of string-command pairs, a style defaulting to
 * SemiBold, options defaulting to None and optional margins, all fixed at construction.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Presentation.Elements.Details {
  [ExcludeFromCodeCoverage]
  public sealed class ElementTitleValueViewModel :ElementViewModel {
    public ElementTitleValueViewModel(string title, string value, IList<KeyValuePair<string, IAsyncCommand>> linksWithCommands = null,
      ElementTitleValueStyle style = ElementTitleValueStyle.SemiBold,
      ElementTitleValueOptions options = ElementTitleValueOptions.None, ElementMargins? elementMargins = null) {
      Title = title;
      Value = value;
      LinksWithCommands = linksWithCommands;
      Style = style;
      Options = options;
      ElementMargins = elementMargins;
    }

    public ElementTitleValueStyle Style { get; }
    public string Title { get; }
    public string Value { get; }
    public ElementTitleValueOptions Options { get; }
    /// <summary>
    /// Null unless the caller supplies a list; the list is kept by reference, not copied.
    /// </summary>
    public IList<KeyValuePair<string, IAsyncCommand>> LinksWithCommands { get; }

    /// <summary>
    /// Null margins are omitted when serialized to JSON.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ElementMargins? ElementMargins { get; }
  }
}
