/*
 * Holds a title and value with an optional action (an image paired with an async command), an
 * optional action label and optional margins; Action and ActionLabel stay null when omitted.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements {
  [ExcludeFromCodeCoverage]
  public sealed class ElementTitleValueWithActionViewModel :ElementViewModel {
    public ElementTitleValueWithActionViewModel(string title, string value, Tuple<ImageData, IAsyncCommand> action = null,
      ElementMargins? elementMargins = null, string actionLabel = null) {
      Title = title;
      Value = value;
      Action = action;
      ElementMargins = elementMargins;
      ActionLabel = actionLabel;
    }

    public string Title { get; }
    public string Value { get; }
    public Tuple<ImageData, IAsyncCommand> Action { get; }
    public ElementMargins? ElementMargins { get; }
    public string ActionLabel { get; }
  }
}
