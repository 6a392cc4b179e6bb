/*
 * A list view holder that keeps its ElementWellbeingLibraryCardView. Each bind passes the row's
 * ElementWellbeingLibraryCardViewModel to that view's SetUp, so a reused holder redraws itself for
 * the new row.
 */
using Bellalin.Mobile.Presentation.Elements;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List {
    public class ElementWellbeingLibraryCardViewHolder :
        BaseViewHolder<ElementWellbeingLibraryCardViewModel> {
        private readonly ElementWellbeingLibraryCardView _elementWellbeingLibraryCardView;

        public ElementWellbeingLibraryCardViewHolder(ElementWellbeingLibraryCardView view)
            : base(view) {
            _elementWellbeingLibraryCardView = view;
        }

        public override void BindViewHolder(ElementWellbeingLibraryCardViewModel dataSource) =>
            _elementWellbeingLibraryCardView.SetUp(dataSource);
    }
}
