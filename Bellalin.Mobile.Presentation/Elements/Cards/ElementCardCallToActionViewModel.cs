/*
 * Holds one call to action, a string paired with an IAsyncCommand, plus flags for enabling,
 * horizontal spanning and hiding when offline, all set once by the constructor and read-only
 * afterwards.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements.Cards {
  /// <summary>
  /// Single call to action. Enabled by default and fixed after construction.
  /// </summary>
  [ExcludeFromCodeCoverage]
  public sealed class ElementCardCallToActionViewModel : ElementViewModel {
    /// <summary>
    /// Only isEnabled defaults to true, and the other two flags default to false. callToAction is
    /// stored as given, so a null tuple stays null.
    /// </summary>
    public ElementCardCallToActionViewModel(Tuple<string, IAsyncCommand> callToAction, bool isEnabled = true,
      bool isSpannedHorizontally = false, bool hideWhenOffline = false) {
      CallToAction = callToAction;
      IsEnabled = isEnabled;
      IsSpannedHorizontally = isSpannedHorizontally;
      HideWhenOffline = hideWhenOffline;
    }

    public Tuple<string, IAsyncCommand> CallToAction { get; }
    public bool IsEnabled { get; }
    public bool IsSpannedHorizontally { get; }
    public bool HideWhenOffline { get; }
  }
}
