/*
 * Binds a section header item to one text view, using the item's Tag as the accessibility content
 * description and its Header as the visible text.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Views.Droid.Mvx.DisplayData
{
	public class ListSectionHeaderViewHolder : BaseViewHolder<ListSectionHeaderDisplayData>
	{
		private readonly TextView _labelSectionHeader;

		public ListSectionHeaderViewHolder(View view) : base(view)
		{
			_labelSectionHeader = view.FindViewById<TextView>(Resource.Id.LabelSectionHeader);
		}

		public override void BindViewHolder(ListSectionHeaderDisplayData dataSource)
		{
			_labelSectionHeader.ContentDescription = dataSource.Tag;
			_labelSectionHeader.Text = dataSource.Header;
		}
	}
}
