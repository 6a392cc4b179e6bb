/*
 * Binds a statable list element in a list. The typed view kept at construction gets each bound
 * view model through SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
	public class ElementStatableListViewHolder : BaseViewHolder<ElementStatableListViewModel>
	{
		private readonly ElementStatableListView _elementStatableListView;

		public ElementStatableListViewHolder(ElementStatableListView view) : base(view)
		{
			_elementStatableListView = view;
		}

		public override void BindViewHolder(ElementStatableListViewModel dataSource)
		{
			_elementStatableListView.SetUp(dataSource);
		}
	}
}
