/*
 * Binds a details action element in a list. The view model type comes from the Elements.Details
 * namespace and the view from Droid.Elements.Details, and both are written with full names. Each
 * bind passes the view model to the view's SetUp.
 */
using Bellalin.Mobile.Presentation.Elements.Details;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementDetailsActionViewHolder : BaseViewHolder<Bellalin.Mobile.Presentation.Elements.Details.ElementDetailsActionViewModel>
    {
        private readonly Bellalin.Mobile.Presentation.Droid.Elements.Details.ElementDetailsActionView _elementDetailsActionView;

        public ElementDetailsActionViewHolder(Bellalin.Mobile.Presentation.Droid.Elements.Details.ElementDetailsActionView view) : base(view)
        {
            _elementDetailsActionView = view;
        }

        public override void BindViewHolder(Bellalin.Mobile.Presentation.Elements.Details.ElementDetailsActionViewModel dataSource) => _elementDetailsActionView.SetUp(dataSource);
    }
}
