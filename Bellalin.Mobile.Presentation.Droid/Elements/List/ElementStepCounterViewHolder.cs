/*
 * Binds a step counter element in a list by forwarding each view model to the SetUp of the stored
 * view.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
	public class ElementStepCounterViewHolder : BaseViewHolder<ElementStepCounterViewModel>
	{
		private readonly ElementStepCounterView _view;

		public ElementStepCounterViewHolder(ElementStepCounterView view) : base(view)
		{
			_view = view;
		}

		public override void BindViewHolder(ElementStepCounterViewModel dataSource)
		{
			_view.SetUp(dataSource);
		}
	}
}
