/*
 * Binds a header row with a bold title, two medium-weight values and an icon, all read from a
 * section header view model. Accessibility descriptions come from the model's identifiers and stay
 * null when there are none. The icon is resolved from the model's image name through the app
 * resources, using the context passed to the constructor.
 */
using Android.Content;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
	public class DetailsInformationSectionMotorHeaderViewHolder : RecyclerView.ViewHolder
	{
		readonly Context _context;
		readonly TextView _labelDetailsInformationMotorTitle;
		readonly TextView _labelDetailsInformationMotorValueOne;
		readonly TextView _labelDetailsInformationMotorValueTwo;
		readonly ImageView _imageDetailsInformationMotorIcon;

		public DetailsInformationSectionMotorHeaderViewHolder(Android.Views.View view, Context context)
			: base(view)
		{
			// Kept so that BindViewHolder can look up the icon drawable by name.
			_context = context;

			_labelDetailsInformationMotorTitle =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationMotorTitle);
			_labelDetailsInformationMotorValueOne =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationMotorValueOne);
			_labelDetailsInformationMotorValueTwo =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationMotorValueTwo);
			_imageDetailsInformationMotorIcon =
				view.FindViewById<ImageView>(Resource.Id.ImageDetailsInformationMotorIcon);
		}

		public void BindViewHolder(DetailsInformationSectionHeaderViewModel viewModel)
		{
			_labelDetailsInformationMotorTitle.SetTextAndFont(viewModel.Title, FontStyle.DinPro_Bold);
			_labelDetailsInformationMotorValueOne.SetTextAndFont(viewModel.ValueOne, FontStyle.DinPro_Medium);
			_labelDetailsInformationMotorValueTwo.SetTextAndFont(viewModel.ValueTwo, FontStyle.DinPro_Medium);

			_labelDetailsInformationMotorTitle.ContentDescription = viewModel.AccessibilityIdentifiers?.TitleIdentifier;
			_labelDetailsInformationMotorValueOne.ContentDescription =
				viewModel.AccessibilityIdentifiers?.ValueOneIdentifier;
			_labelDetailsInformationMotorValueTwo.ContentDescription =
				viewModel.AccessibilityIdentifiers?.ValueTwoIdentifier;

			// With a null or empty ImageName the image view is not touched and keeps whatever
			// drawable it already held.
			if (viewModel.ImageName.IsNotNullOrEmpty())
			{
				var drawable = _context.Resources.GetDrawableByName(_context, viewModel.ImageName);
				_imageDetailsInformationMotorIcon.SetImageDrawable(drawable);
			}
		}
	}
}
