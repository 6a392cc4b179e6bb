/*
 * Coordinates a list of radio-button cards. The constructor subscribes to every card's Selected
 * event; when one fires, the handler clears another selected card and raises SelectedItemChanged.
 * Both error setters raise ErrorMessageChanged and then push ShowErrorState to every card.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.Presentation.Elements.SelectionCards
{
  public sealed class ElementRadioButtonSelectionCardGroupViewModel : ElementViewModel
  {
    private ElementLinksViewModel _errorMessageLinksViewModel;
    private string _errorMessage;
    private bool _updatingSelectedItem;

    public event EventHandler SelectedItemChanged;
    public event EventHandler ErrorMessageChanged;

    public IReadOnlyList<ElementRadioButtonSelectionCardViewModel> Items 
    { get; }

    /// <summary>
    /// A non-empty message turns on every card's error state, and null or empty turns it off; the
    /// links setter writes the same flag, so whichever was assigned last decides it.
    /// </summary>
    public string ErrorMessage
    {
      get { return _errorMessage; }
      set
      {
        _errorMessage = value;
        ErrorMessageChanged?.Invoke(this, EventArgs.Empty);
        var shouldShowErrorState = _errorMessage.IsNotNullOrEmpty();

        foreach (var item in Items)
        {
          item.ShowErrorState = shouldShowErrorState;
        }
      }

    }

    public ElementLinksViewModel ErrorMessageLinksViewModel
    {
      get { return _errorMessageLinksViewModel;}
      set
      {
        _errorMessageLinksViewModel = value;
        ErrorMessageChanged?.Invoke(this, EventArgs.Empty);
        var shouldShowErrorState = _errorMessageLinksViewModel != null;

        foreach (var item in Items)
        {
          item.ShowErrorState = shouldShowErrorState;
        }
      }
    }

    public ElementRadioButtonSelectionCardGroupViewModel(
      IReadOnlyList<ElementRadioButtonSelectionCardViewModel> items)
    
    {
      Items = items;

      foreach (var item in Items)
      {
        item.Selected += ItemOnSelected;
      }
    }

    private void ItemOnSelected(object sender, EventArgs e)
    {
      // Clearing another card raises its Selected event, which re-enters here, so this flag makes
      // the nested call return. Example: with A selected, selecting B clears A, A's event is
      // ignored, and SelectedItemChanged fires once.
      if (_updatingSelectedItem)
      {
        return;
      }

      _updatingSelectedItem = true;

      // Stops after the first other selected card, so only one earlier selection is cleared.
      foreach (var item in Items)
      {
        if (item != sender 
            && item.IsSelected)
        {
          item.SetIsSelected(false);
          break;
        }
      }


      _updatingSelectedItem = false;

      SelectedItemChanged?.Invoke(this, EventArgs.Empty);
    }
  }
}
