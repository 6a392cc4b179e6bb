/*
 * Describes a block of text with a style, alignment, optional margins, optional bold substrings
 * and a data context. Four constructors cover the combinations of margins and bold list, and
 * Json.NET rebuilds instances through the one marked JsonConstructor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Presentation.Elements {
  [ExcludeFromCodeCoverage]
  public sealed class ElementTextViewModel :ElementViewModel {
    /// <summary>
    /// Shortcut for plain text: BodyRegularStandard style and Start alignment, with no margins and
    /// an empty bold list.
    /// </summary>
    public ElementTextViewModel(string text) : this(text, ElementTextStyle.BodyRegularStandard, Alignment.Start) { }

    /// <summary>
    /// Starts as an empty list; the two constructors that take boldTextList replace it with the
    /// caller's list, which may be null and is then omitted from JSON.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public IList<string> BoldTextList { get; } = new List<string>();

    public ElementTextViewModel(string text, ElementTextStyle style, Alignment alignment = Alignment.Start,
      string dataContext = null) {
      Text = text;
      Style = style;
      Alignment = alignment;
      DataContext = dataContext;
    }

    public ElementTextViewModel(string text, ElementTextStyle style, ElementMargins? elementMargins,
      Alignment alignment = Alignment.Start, string dataContext = null) {
      Text = text;
      Style = style;
      ElementMargins = elementMargins;
      Alignment = alignment;
      DataContext = dataContext;
    }

    public ElementTextViewModel(string text, ElementTextStyle style, IList<string> boldTextList,
      Alignment alignment = Alignment.Start, string dataContext = null) {
      Text = text;
      Style = style;
      BoldTextList = boldTextList;
      Alignment = alignment;
      DataContext = dataContext;
    }

    /// <summary>
    /// Json.NET matches JSON properties to these parameters by name, so the serialized Text, Style,
    /// ElementMargins, BoldTextList, Alignment and DataContext all come back in here.
    /// </summary>
    [JsonConstructor]
    public ElementTextViewModel(string text, ElementTextStyle style, ElementMargins elementMargins,
      IList<string> boldTextList, Alignment alignment = Alignment.Start, string dataContext = null) {
      Text = text;
      Style = style;
      ElementMargins = elementMargins;
      BoldTextList = boldTextList;
      Alignment = alignment;
      DataContext = dataContext;
    }

    public string Text { get; }
    public Alignment Alignment { get; }
    public ElementTextStyle Style { get; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ElementMargins? ElementMargins { get; }
  }
}
