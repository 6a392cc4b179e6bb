/*
 * A list view holder that keeps the ElementContextualInfoView it was built with. On each bind it
 * passes the row's ElementContextualInfoViewModel straight to that view's SetUp, so the same view
 * shows whichever model the list binds.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.List;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List {
    public class ElementContextualInfoViewHolder : BaseViewHolder<ElementContextualInfoViewModel> {
        private readonly ElementContextualInfoView _elementContextualInfoView;

        public ElementContextualInfoViewHolder(ElementContextualInfoView view) : base(view) {
            _elementContextualInfoView = view;
        }

        public override void BindViewHolder(ElementContextualInfoViewModel dataSource) =>
            _elementContextualInfoView.SetUp(dataSource);
    }
}
