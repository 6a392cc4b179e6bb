/*
 * Binds the future-documents row, setting its title text and content description and running the
 * item's command when the row is tapped.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.ViewModels.DisplayData.Documents;
using System;

namespace Bellalin.Mobile.Views.Droid.Mvx.Documents
{
	public class FutureDocumentsViewHolder : BaseViewHolder<FutureDocumentsDisplayData>
	{
		private IAsyncCommand _futureDocumentsTappedCommand;
		private readonly TextView _labelFutureDocumentsTitle;

		public FutureDocumentsViewHolder(View view) : base(view)
		{
			_labelFutureDocumentsTitle = view.FindViewById<TextView>(Resource.Id.LabelFutureDocumentsTitle);
		}

		public override void BindViewHolder(FutureDocumentsDisplayData dataSource)
		{
			_futureDocumentsTappedCommand = dataSource.DisplayDataTappedCommand;

			ItemView.ContentDescription = dataSource.Tag;

			// Bind runs on each reuse of the holder, so removing the handler first leaves exactly
			// one subscription and a tap runs the command once.
			ItemView.Click -= ItemView_OnClick;
			ItemView.Click += ItemView_OnClick;

			_labelFutureDocumentsTitle.Text = dataSource.Title;
		}

		/// <summary>
		/// The command from the latest bind is run, and its task is not awaited.
		/// </summary>
		private void ItemView_OnClick(object sender, EventArgs e) =>
			_futureDocumentsTappedCommand.ExecuteAsync().ConfigureAwait(false);
	}
}
