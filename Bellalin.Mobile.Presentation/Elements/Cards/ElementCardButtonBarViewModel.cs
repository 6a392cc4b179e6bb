/*
 * Carries the data for a card button bar: two fixed calls to action, each pairing a string with an
 * async command, and one flag that stays settable.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements.Cards {
  [ExcludeFromCodeCoverage]
  public sealed class ElementCardButtonBarViewModel : ElementViewModel {
    public ElementCardButtonBarViewModel(Tuple<string, IAsyncCommand> callToActionOne, Tuple<string, IAsyncCommand> callToActionTwo) {
      CallToActionOne = callToActionOne;
      CallToActionTwo = callToActionTwo;
    }

    public Tuple<string, IAsyncCommand> CallToActionOne { get; }
    public Tuple<string, IAsyncCommand> CallToActionTwo { get; }
    /// <summary>
    /// The only settable member; assigning it raises no PropertyChanged.
    /// </summary>
    public bool IsCallToActionDeviceControlled { get; set; }
  }
}
