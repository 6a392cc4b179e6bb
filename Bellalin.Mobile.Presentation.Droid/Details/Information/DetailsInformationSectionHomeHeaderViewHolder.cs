/*
 * Binds a header row with a bold title and a medium-weight value, both read from a section header
 * view model. It also sets each label's accessibility description from the model's identifiers.
 * The constructor looks up both labels once, and BindViewHolder reads only Title and ValueOne from
 * the model.
 */
using Android.Content;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
	public class DetailsInformationSectionHomeHeaderViewHolder : RecyclerView.ViewHolder
	{
		readonly Context _context;
		readonly TextView _labelDetailsInformationAddressTitle;
		readonly TextView _labelDetailsInformationAddressValue;

		public DetailsInformationSectionHomeHeaderViewHolder(Android.Views.View view, Context context)
			: base(view)
		{
			_context = context;

			_labelDetailsInformationAddressTitle =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationHomeTitle);
			_labelDetailsInformationAddressValue =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationHomeValue);
		}

		public void BindViewHolder(DetailsInformationSectionHeaderViewModel viewModel)
		{
			_labelDetailsInformationAddressTitle.SetTextAndFont(viewModel.Title, FontStyle.DinPro_Bold);
			_labelDetailsInformationAddressValue.SetTextAndFont(viewModel.ValueOne, FontStyle.DinPro_Medium);

			// The null-conditional leaves both descriptions null when the model has no
			// accessibility identifiers, instead of throwing.
			_labelDetailsInformationAddressTitle.ContentDescription =
				viewModel.AccessibilityIdentifiers?.TitleIdentifier;
			_labelDetailsInformationAddressValue.ContentDescription =
				viewModel.AccessibilityIdentifiers?.ValueOneIdentifier;
		}
	}
}
