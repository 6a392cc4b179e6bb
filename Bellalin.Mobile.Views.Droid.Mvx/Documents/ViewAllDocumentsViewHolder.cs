/*
 * Binds the "view all documents" item to a Material button, setting its text and content
 * description and running the item's command when the button is tapped.
 */
using Android.Views;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.ViewModels.DisplayData.Documents;
using Google.Android.Material.Button;
using System;

namespace Bellalin.Mobile.Views.Droid.Mvx.Documents
{
	public class ViewAllDocumentsViewHolder : BaseViewHolder<ViewAllDocumentsDisplayData>
	{
		private readonly MaterialButton _buttonViewAllDocuments;

		private IAsyncCommand _viewAllDocumentsTappedCommand;

		public ViewAllDocumentsViewHolder(View view) : base(view)
		{
			_buttonViewAllDocuments = view.FindViewById<MaterialButton>(Resource.Id.ButtonViewAllDocuments);
		}

		public override void BindViewHolder(ViewAllDocumentsDisplayData dataSource)
		{
			_viewAllDocumentsTappedCommand = dataSource.DisplayDataTappedCommand;

			_buttonViewAllDocuments.ContentDescription = dataSource.Tag;
			_buttonViewAllDocuments.Text = dataSource.Title;
			// Only the button reacts to taps, not the whole row; removing the handler before
			// adding it keeps one subscription across rebinds.
			_buttonViewAllDocuments.Click -= ButtonViewAllDocuments_OnClick;
			_buttonViewAllDocuments.Click += ButtonViewAllDocuments_OnClick;
		}

		/// <summary>
		/// The command from the latest bind runs, and its task is not awaited.
		/// </summary>
		private void ButtonViewAllDocuments_OnClick(object sender, EventArgs e) =>
			_viewAllDocumentsTappedCommand.ExecuteAsync().ConfigureAwait(false);
	}
}
