/*
 * Defines the base every element view model shares: its runtime type name, a data context string,
 * and PropertyChanged raised through a helper that skips unchanged values. A companion class
 * derives an element's margins from its neighbours.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Elements.SelectionCards;

namespace Bellalin.Mobile.Presentation.Elements {
  /// <summary>
  /// View Models are in this shared code so they can be deserialized by cross-platform C#.
  /// Users of this class are supposed to use it only to pass data to platform-specific views.
  /// </summary>
  public abstract class ElementViewModel: INotifyPropertyChanged {
    /// <summary>
    /// Namespace-qualified runtime type name; ElementViewModelDeserializer reads it back from JSON
    /// to choose the class to build.
    /// </summary>
    public string ElementType => GetType().ToString();
    public string DataContext { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Compares with the default equality comparer and, only when the values differ, stores the new
    /// value before notifying, so handlers read the updated property.
    /// </summary>
    protected void SetPropertyIfChanged<T>(ref T oldValue, T newValue, [CallerMemberName] string propertyName = null) {
      if (!EqualityComparer<T>.Default.Equals(newValue, oldValue)) {
        oldValue = newValue;
        RaisePropertyChanged(propertyName);
      }
    }

    protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  public class ElementViewModelWithPositionContext {
    public ElementViewModel CurrentViewModel { get; }
    public ElementViewModel PreviousViewModel { get; }
    public ElementViewModel NextViewModel { get; }

    public ElementViewModelWithPositionContext(ElementViewModel current, ElementViewModel previous, ElementViewModel next) {
      CurrentViewModel  = current;
      PreviousViewModel = previous;
      NextViewModel     = next;
    }

    /// <summary>
    /// The first and third margins are always External. Top and bottom are External at the ends of
    /// a list and Internal between items; for example, no previous element and a next one give top
    /// External, bottom Internal.
    /// </summary>
    public ElementMargins GetMargins() {
      var externalMargin = ElementMargin.External;
      var internalMargin = ElementMargin.Internal;

      var topMargin    = PreviousViewModel == null ? externalMargin : internalMargin;
      var bottomMargin = NextViewModel     == null ? externalMargin : internalMargin;

      // Open hours directly after a text element get no top margin.
      if (PreviousViewModel is ElementTextViewModel && CurrentViewModel is ElementOpenHoursViewModel) {
        topMargin = ElementMargin.None;
      }

      return new ElementMargins(externalMargin, topMargin, externalMargin, bottomMargin);
    }
  }
}
