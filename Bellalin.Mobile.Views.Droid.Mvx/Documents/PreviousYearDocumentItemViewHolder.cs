/*
 * Binds a previous-year document row: its title, an optional bottom divider, an accessibility
 * description on the row and a tap that runs the item's command.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.ViewModels.DisplayData.Documents;
using System;

namespace Bellalin.Mobile.Views.Droid.Mvx.Documents
{
	public class PreviousYearDocumentItemViewHolder : BaseViewHolder<PreviousYearDocumentItemDisplayData>
	{
		private readonly TextView _labelDocumentTitle;
		private readonly View _dividerDocumentBottom;

		private IAsyncCommand _documentItemTappedCommand;

		public PreviousYearDocumentItemViewHolder(View view) : base(view)
		{
			_labelDocumentTitle = view.FindViewById<TextView>(Resource.Id.LabelDocumentTitle);
			_dividerDocumentBottom = view.FindViewById(Resource.Id.DividerDocumentBottom);
		}

		public override void BindViewHolder(PreviousYearDocumentItemDisplayData dataSource)
		{
			_documentItemTappedCommand = dataSource.DisplayDataTappedCommand;
			_labelDocumentTitle.Text = dataSource.Title;
			// Gone rather than Invisible, so a hidden divider takes up no space in the row.
			_dividerDocumentBottom.Visibility = dataSource.ShowDivider ? ViewStates.Visible : ViewStates.Gone;

			ItemView.ContentDescription = dataSource.Tag;

			// Removing the handler before adding it keeps one subscription across rebinds of a
			// recycled holder.
			ItemView.Click -= ItemView_OnClick;
			ItemView.Click += ItemView_OnClick;
		}

		/// <summary>
		/// With no command bound, a tap does nothing; otherwise the command's task runs without
		/// being awaited.
		/// </summary>
		private void ItemView_OnClick(object sender, EventArgs e) =>
			_documentItemTappedCommand?.ExecuteAsync().ConfigureAwait(false);
	}
}
