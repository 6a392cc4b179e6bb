/*
 * Binds a title-and-value information row whose button runs the item's section command. The
 * constructor wires the button click once, when the holder is created. BindViewHolder only swaps
 * in the current item's command and texts, so a recycled holder runs the command of the item it
 * was last bound to.
 */
using System;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;

namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
	public class DetailsInformationClickableDetailSectionViewHolder : RecyclerView.ViewHolder
	{
		/// <summary>
		/// Not readonly because each bind replaces it. It stays null until the first bind, and a
		/// click before then does nothing.
		/// </summary>
		IAsyncCommand _sectionClickedCommand;
		readonly TextView _labelTitleInformation;
		readonly TextView _labelDetailInformation;
		readonly ImageButton _buttonInformation;

		public DetailsInformationClickableDetailSectionViewHolder(Android.Views.View view,
			Android.Content.Context context)
			: base(view)
		{
			_labelTitleInformation =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationItemTitle);
			_labelDetailInformation =
				view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationItemValue);
			_buttonInformation =
				view.FindViewById<ImageButton>(Resource.Id.ButtonClickableInformation);

			_buttonInformation.Click += ClickableSection_Click;
		}

		public void BindViewHolder(DetailsInformationItemViewModel viewModel)
		{
			_sectionClickedCommand = viewModel.SectionClickedCommand;

			_labelTitleInformation.Text = viewModel.Title;
			_labelDetailInformation.Text = viewModel.Value;

			// Descriptions stay null when the model has no accessibility identifiers.
			_labelTitleInformation.ContentDescription = viewModel.AccessibilityIdentifiers?.TitleIdentifier;
			_labelDetailInformation.ContentDescription = viewModel.AccessibilityIdentifiers?.ValueIdentifier;
		}

		void ClickableSection_Click(object sender, EventArgs e)
		{
			// The returned task is not awaited, so the handler returns at once while the command
			// keeps running.
			_sectionClickedCommand?.ExecuteAsync(null).ConfigureAwait(false);
		}
	}
}
