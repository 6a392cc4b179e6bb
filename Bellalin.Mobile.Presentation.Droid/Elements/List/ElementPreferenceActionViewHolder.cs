/*
 * Binds a preference action element in a list. The stored typed view is the same one the base
 * holder receives, and it gets every bound view model through SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class
        ElementPreferenceActionViewHolder : BaseViewHolder<ElementPreferenceActionViewModel>
    {
        private readonly ElementPreferenceActionView _elementPreferenceActionView;

        public ElementPreferenceActionViewHolder(ElementPreferenceActionView view) : base(view)
        {
            _elementPreferenceActionView = view;
        }

        public override void BindViewHolder(ElementPreferenceActionViewModel dataSource) => _elementPreferenceActionView
            .SetUp(dataSource);
    }
}
