/*
 * Holds tabs with a selected index, margins and style; setting DataContext copies the value onto
 * every tab, and SelectTab stores a new index before invoking an optional callback.
 */
using System;

using System.Collections.Generic;


namespace Bellalin.Mobile.Presentation.Elements.Details
{
  public class ElementTabsViewModel : ElementViewModel
  {
    /// <summary>
    /// Declared new, so the copy to the tabs happens only when assigned through an
    /// ElementTabsViewModel reference, and Tabs must be non-null by then.
    /// </summary>
    public new string DataContext
    {
      get => base.DataContext;
      set
      {
        base.DataContext = value;

        foreach (var tab in Tabs)
        {
          tab.DataContext = value;
        }
      }
    }

    public int SelectedTabIndex { get; private set; }
    public IList<ElementTabViewModel> Tabs { get; }
    public ElementMargins? ElementMargins { get; }
    public ElementTabsStyle ElementTabsStyle { get; }

    public Action<int> ElementTabSelectedAction { get; set; }

    public int ResourceId { get; set; }

    public ElementTabsViewModel(IList<ElementTabViewModel> tabs, int selectedTabIndex = 0,
      ElementMargins? elementMargins = null, ElementTabsStyle elementTabsStyle = ElementTabsStyle.Detail)
    {
      Tabs = tabs;
      SelectedTabIndex = selectedTabIndex;
      ElementMargins = elementMargins;
      ElementTabsStyle = elementTabsStyle;
    }

    /// <summary>
    /// The index is stored as given and then passed unchanged to ElementTabSelectedAction, if one
    /// is set.
    /// </summary>
    public void SelectTab(int selectedTabIndex)
    {
      SelectedTabIndex = selectedTabIndex;

      ElementTabSelectedAction?.Invoke(selectedTabIndex);
    }
  }
}
