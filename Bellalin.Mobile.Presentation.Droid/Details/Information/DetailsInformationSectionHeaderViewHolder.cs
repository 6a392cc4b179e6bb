/*
 * Binds a section header row. The constructor looks up the header label once, and BindViewHolder
 * writes the given string into it with the bold DinPro font.
 */
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
	public class DetailsInformationSectionHeaderViewHolder : RecyclerView.ViewHolder
	{
		readonly TextView _labelDetailsInformationSectionHeader;

		public DetailsInformationSectionHeaderViewHolder(Android.Views.View view)
			: base(view)
		{
			_labelDetailsInformationSectionHeader =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationSectionHeader);
		}

		/// <summary>
		/// Takes a plain string rather than a view model, so no accessibility description is set.
		/// </summary>
		public void BindViewHolder(string header)
		{
			_labelDetailsInformationSectionHeader.SetTextAndFont(header, FontStyle.DinPro_Bold);
		}
	}
}
