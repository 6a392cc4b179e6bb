/*
 * Pairs a title and its text style, Heading5BoldSecondary unless given, with one action made of a
 * string and an async command; nothing changes after construction.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements.Details;

namespace Bellalin.Mobile.Presentation.Elements {
  [ExcludeFromCodeCoverage]
  public sealed class ElementTextActionViewModel :ElementViewModel {
    public ElementTextActionViewModel(string title, Tuple<string, IAsyncCommand> action, ElementTextStyle titleStyle = ElementTextStyle.Heading5BoldSecondary) {
      Title = title;
      Action = action;
      TitleStyle = titleStyle;
    }

    public string Title { get; }
    public ElementTextStyle TitleStyle { get; }
    public Tuple<string, IAsyncCommand> Action { get; }
  }
}
