/*
 * Binds a document row: its title, an optional bottom divider, an accessibility description and a
 * tap on the whole row that runs the item's command.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.ViewModels.DisplayData.Documents;
using System;

namespace Bellalin.Mobile.Views.Droid.Mvx.Documents
{
	public class DocumentItemViewHolder : BaseViewHolder<DocumentItemDisplayData>
	{
		private readonly TextView _labelDocumentTitle;
		private readonly View _dividerDocumentBottom;

		private IAsyncCommand _documentItemTappedCommand;

		public DocumentItemViewHolder(View view) : base(view)
		{
			_labelDocumentTitle = view.FindViewById<TextView>(Resource.Id.LabelDocumentTitle);
			_dividerDocumentBottom = view.FindViewById(Resource.Id.DividerDocumentBottom);
		}

		public override void BindViewHolder(DocumentItemDisplayData dataSource)
		{
			// The command is replaced on every bind, so a recycled holder runs the command of the
			// item it now shows.
			_documentItemTappedCommand = dataSource.DisplayDataTappedCommand;
			_labelDocumentTitle.Text = dataSource.Title;
			_dividerDocumentBottom.Visibility = dataSource.ShowDivider ? ViewStates.Visible : ViewStates.Gone;

			ItemView.ContentDescription = dataSource.Tag;

			// Bind runs each time the holder is reused; removing the handler before adding it
			// keeps exactly one subscription, where otherwise one tap would run the command once
			// per bind.
			ItemView.Click -= ItemView_OnClick;
			ItemView.Click += ItemView_OnClick;
		}

		/// <summary>
		/// The returned task is not awaited, so the click handler returns at once.
		/// </summary>
		private void ItemView_OnClick(object sender, EventArgs e) =>
			_documentItemTappedCommand.ExecuteAsync().ConfigureAwait(false);
	}
}
