/*
 * Holds the text for an undo element, two separate async commands exposed as UndoCommand and
 * CloseCommand, and optional margins; nothing changes after construction.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements {
  [ExcludeFromCodeCoverage]
  public sealed class ElementUndoViewModel : ElementViewModel {
    public ElementUndoViewModel(string text, IAsyncCommand undoCommand, IAsyncCommand closeCommand, ElementMargins? elementMargins = null) {
      Text = text;
      UndoCommand = undoCommand;
      CloseCommand = closeCommand;
      ElementMargins = elementMargins;
    }

    public string Text { get; }
    public IAsyncCommand UndoCommand { get; }
    public IAsyncCommand CloseCommand { get; }
    public ElementMargins? ElementMargins { get; }
  }
}
