/*
 * Binds a device element in a list. The ElementDevice view stored at construction receives each
 * bound view model through its SetUp method, and nothing else is cached.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementDeviceViewHolder : BaseViewHolder<ElementDeviceViewModel>
    {
        private readonly ElementDevice _elementDeviceView;

        public ElementDeviceViewHolder(ElementDevice view) : base(view)
        {
            _elementDeviceView = view;
        }

        public override void BindViewHolder(ElementDeviceViewModel dataSource)
        {
            _elementDeviceView.SetUp(dataSource);
        }
    }
}
