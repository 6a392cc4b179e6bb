/*
 * Binds one information row whose layout depends on the item's ItemType: value only, title and
 * value, or title with two values. BindViewHolder first adjusts, case by case, which labels are
 * hidden and how they are styled. After the switch it always sets the main value's text, font and
 * accessibility description. Any other ItemType throws an ArgumentException before anything is set
 * on the value label.
 */
using System;
using Android.Content;
using Android.Widget;
using AndroidX.Core.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
	public class DetailsInformationItemViewHolder : RecyclerView.ViewHolder
	{
		readonly Context _context;
		readonly TextView _labelDetailsInformationItemTitle;
		readonly TextView _labelDetailsInformationItemValue;
		readonly TextView _labelDetailsInformationItemValueTwo;

		public DetailsInformationItemViewHolder(Android.Views.View view, Context context)
			: base(view)
		{
			_context = context;

			_labelDetailsInformationItemTitle =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationItemTitle);
			_labelDetailsInformationItemValue =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationItemValue);
			_labelDetailsInformationItemValueTwo =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationItemValueTwo);
		}

		public void BindViewHolder(DetailsInformationItemViewModel viewModel)
		{
			switch (viewModel.ItemType)
			{
				// Value-only rows hide both the title and the second value, and leave the title's
				// text untouched.
				case DetailsInformationItemType.Value:
					// The text appearance is applied before the shared step below sets the value's
					// text and font, so that later font call comes after this style.
					TextViewCompat.SetTextAppearance(_labelDetailsInformationItemValue, Resource.Style.SubheaderText);

					_labelDetailsInformationItemValueTwo.Visibility = Android.Views.ViewStates.Gone;
					_labelDetailsInformationItemTitle.Visibility = Android.Views.ViewStates.Gone;
					break;
				// Title-and-value rows hide only the second value label.
				case DetailsInformationItemType.TitleAndValue:
					_labelDetailsInformationItemTitle.SetTextAndFont(viewModel.Title, FontStyle.DinPro_Medium);
					_labelDetailsInformationItemTitle.ContentDescription =
						viewModel.AccessibilityIdentifiers?.TitleIdentifier;

					TextViewCompat.SetTextAppearance(_labelDetailsInformationItemValue, Resource.Style.SubheaderText);

					_labelDetailsInformationItemValueTwo.Visibility = Android.Views.ViewStates.Gone;
					break;
				// In this case the value label keeps whatever text appearance it already had,
				// because SubheaderText is not applied here.
				case DetailsInformationItemType.TitleAndTwoValues:
					_labelDetailsInformationItemTitle.SetTextAndFont(viewModel.Title, FontStyle.DinPro_Medium);
					_labelDetailsInformationItemTitle.ContentDescription =
						viewModel.AccessibilityIdentifiers?.TitleIdentifier;

					_labelDetailsInformationItemValueTwo.SetTextAndFont(viewModel.ValueTwo, FontStyle.DinPro_Medium);
					_labelDetailsInformationItemValueTwo.ContentDescription =
						viewModel.AccessibilityIdentifiers?.ValueTwoIdentifier;
					break;
				default:
					throw new ArgumentException($"Unsupported item type: {viewModel.ItemType}");
			}

			// Runs for every supported type, after the per-type setup above.
			_labelDetailsInformationItemValue.SetTextAndFont(viewModel.Value, FontStyle.DinPro_Medium);
			_labelDetailsInformationItemValue.ContentDescription = viewModel.AccessibilityIdentifiers?.ValueIdentifier;
		}
	}
}
