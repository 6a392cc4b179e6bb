/*
 * Binds a title-value element in a list. The view model type from Elements.Details and the view
 * type from Droid.Elements.Details are written with full names. Each bind forwards the view model
 * to the view's SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementTitleValueViewHolder : BaseViewHolder<Bellalin.Mobile.Presentation.Elements.Details.ElementTitleValueViewModel>
    {
        private readonly Bellalin.Mobile.Presentation.Droid.Elements.Details.ElementTitleValueView _elementTitleValueView;

        public ElementTitleValueViewHolder(Bellalin.Mobile.Presentation.Droid.Elements.Details.ElementTitleValueView view) : base(view)
        {
            _elementTitleValueView = view;
        }

        public override void BindViewHolder(Bellalin.Mobile.Presentation.Elements.Details.ElementTitleValueViewModel dataSource) => _elementTitleValueView.SetUp(dataSource);
    }
}
