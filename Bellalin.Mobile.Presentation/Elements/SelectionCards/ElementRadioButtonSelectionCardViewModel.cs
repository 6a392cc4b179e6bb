/*
 * Represents one radio-button card with a label, optional description and chip text, a selection
 * flag changed only through SetIsSelected, and an error flag whose setter notifies.
 */
using System;

namespace Bellalin.Mobile.Presentation.Elements.SelectionCards
{
  public sealed class ElementRadioButtonSelectionCardViewModel : ElementViewModel
  {
    private bool _showErrorState;

    public event EventHandler Selected;
    public event EventHandler ShowErrorStateChanged;

    public bool IsSelected { get; private set; } 
    public string Label { get; }
    public string Description { get; }
    public string ChipText { get; }

    public bool ShowErrorState
    {
      get { return _showErrorState; }
      // ShowErrorStateChanged fires on every assignment, even when the value is the same.
      set
      {
        _showErrorState = value;
        ShowErrorStateChanged?.Invoke(this, EventArgs.Empty);
      }
    }

    public ElementRadioButtonSelectionCardViewModel(
      bool isSelected, string label, string description = null, string chipText = null)
    {
      IsSelected = isSelected;
      Label = label;
      Description = description;
      ChipText = chipText;
    }

    /// <summary>
    /// Returns early when the value is unchanged, so Selected fires only on a real change, for
    /// deselection as well as selection.
    /// </summary>
    public void SetIsSelected(bool isSelected)
    {
      if (isSelected == IsSelected)
      {
        return;
      }

      IsSelected = isSelected;
      Selected?.Invoke(this, EventArgs.Empty);
    }

  }
}
