/*
 * Binds a title-value pair element in a list. Its view model comes from Elements.Details and its
 * view from Droid.Elements.Details, and both are written with full names. Each bind passes the
 * view model to the view's SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementTitleValuePairViewHolder : BaseViewHolder<Bellalin.Mobile.Presentation.Elements.Details.ElementTitleValuePairViewModel>
    {
        private readonly Bellalin.Mobile.Presentation.Droid.Elements.Details.ElementTitleValuePairView _elementTitleValuePairView;

        public ElementTitleValuePairViewHolder(Bellalin.Mobile.Presentation.Droid.Elements.Details.ElementTitleValuePairView view) : base(view)
        {
            _elementTitleValuePairView = view;
        }

        public override void BindViewHolder(Bellalin.Mobile.Presentation.Elements.Details.ElementTitleValuePairViewModel dataSource) => _elementTitleValuePairView.SetUp(dataSource);
    }
}
