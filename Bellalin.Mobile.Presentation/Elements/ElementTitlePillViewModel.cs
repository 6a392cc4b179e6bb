/*
 * Bundles a title, a pill value string, a ProgressStatus and an async command, all fixed once the
 * constructor has run.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements {
  [ExcludeFromCodeCoverage]
  public sealed class ElementTitlePillViewModel :ElementViewModel {
    public ElementTitlePillViewModel(string title, string pillValue, ProgressStatus progressStatus,
      IAsyncCommand command) {
      Title = title;
      PillValue = pillValue;
      ProgressStatus = progressStatus;
      Command = command;
    }

    public string Title { get; }
    public string PillValue { get; }
    public ProgressStatus ProgressStatus { get; }
    public IAsyncCommand Command { get; }
  }
}
