/*
 * Groups a title with a list of financial call-to-action elements for one card; IsPlatformAccount
 * is true unless the caller passes false.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements.Cards {
  [ExcludeFromCodeCoverage]
  public sealed class ElementCardFinancialCallToActionGroupViewModel : ElementViewModel {
    public ElementCardFinancialCallToActionGroupViewModel(string title, IList<ElementCardFinancialCallToActionViewModel> elements, bool isPlatformAccount = true) {
      Title = title;
      // The list is kept by reference, so later changes by the caller show through Elements.
      Elements = elements;
      IsPlatformAccount = isPlatformAccount;
    }

    public bool IsPlatformAccount { get; }
    public string Title { get;}
    public IList<ElementCardFinancialCallToActionViewModel> Elements { get;}
  }
}
