/*
 * Feeds a RecyclerView with a mixed list of document screen items. UpdateData pairs each display
 * item with a view type, GetItemViewType reports that type, OnCreateViewHolder inflates the
 * matching layout and holder, and OnBindViewHolder hands the item at the same position to that
 * holder. Because the type and the data come from the same entry, each holder receives data of the
 * kind it expects. For example, [header, document, document, view all] becomes types [5, 1, 1, 7]
 * and ItemCount is 4.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.ViewModels.DisplayData;
using Bellalin.Mobile.ViewModels.DisplayData.Documents;
using Bellalin.Mobile.Views.Droid.Mvx.DisplayData;
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Views.Droid.Mvx.Documents
{
	public class DocumentsAdapter : RecyclerView.Adapter
	{
		/// <summary>
		/// Starts empty, so the list shows nothing until UpdateData is called; UpdateData replaces
		/// it as a whole.
		/// </summary>
		private IList<Tuple<ViewType, BaseDisplayData>> _typedDisplayData = new List<Tuple<ViewType, BaseDisplayData>>();

		private readonly Context _context;

		public DocumentsAdapter(Context context)
		{
			_context = context;
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			// The position indexes the same list that GetItemViewType read, so the holder's kind
			// matches this item's type.
			BaseDisplayData displayData = _typedDisplayData[position].Item2;

			// Spacer holders have no case here; their bind does nothing, so skipping them makes no
			// difference.
			switch (holder)
			{
				case DisplayDataDividerViewHolder dividerDisplayDataVh:
					dividerDisplayDataVh.BindViewHolder(displayData as DividerDisplayData);
					break;
				case DocumentItemViewHolder documentItemVh:
					documentItemVh.BindViewHolder(displayData as DocumentItemDisplayData);
					break;
				case PreviousYearDocumentItemViewHolder previousYearDocumentItemVh:
					previousYearDocumentItemVh.BindViewHolder(displayData as PreviousYearDocumentItemDisplayData);
					break;
				case FutureDocumentsViewHolder futureDocumentsVh:
					futureDocumentsVh.BindViewHolder(displayData as FutureDocumentsDisplayData);
					break;
				case MessageWithLinkViewHolder messageWithLinkVh:
					messageWithLinkVh.BindViewHolder(displayData as MessageWithLinkDisplayData);
					break;
				case ListSectionHeaderViewHolder listSectionHeaderVh:
					listSectionHeaderVh.BindViewHolder(displayData as ListSectionHeaderDisplayData);
					break;
				case ViewAllDocumentsViewHolder viewAllDocumentsVh:
					viewAllDocumentsVh.BindViewHolder(displayData as ViewAllDocumentsDisplayData);
					break;
			}
		}

		/// <summary>
		/// The int is the ViewType value returned by GetItemViewType. Only dividers are inflated
		/// with the "disable_footer" tag, which tells the item decoration to leave no gap below
		/// them. A value outside the enum throws.
		/// </summary>
		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) =>
			(ViewType)viewType switch
			{
				ViewType.Divider => new DisplayDataDividerViewHolder(GenerateInflatedView(Resource.Layout.display_data_divider_view, parent, "disable_footer")),
				ViewType.DocumentItem => new DocumentItemViewHolder(GenerateInflatedView(Resource.Layout.display_data_documents_item_view, parent)),
				ViewType.PreviousYearDocumentItem => new PreviousYearDocumentItemViewHolder(GenerateInflatedView(Resource.Layout.display_previous_year_data_documents_item_view, parent)),
				ViewType.FutureDocuments => new FutureDocumentsViewHolder(GenerateInflatedView(Resource.Layout.display_data_documents_future_documents_view, parent)),
				ViewType.Message => new MessageWithLinkViewHolder(GenerateInflatedView(Resource.Layout.display_data_message_view, parent)),
				ViewType.SectionHeader => new ListSectionHeaderViewHolder(GenerateInflatedView(Resource.Layout.display_data_list_section_header_view, parent)),
				ViewType.SectionSpacer => new DocumentsSectionSpacerViewHolder(GenerateInflatedView(Resource.Layout.display_data_documents_section_spacer_view, parent)),
				ViewType.ViewAllDocuments => new ViewAllDocumentsViewHolder(GenerateInflatedView(Resource.Layout.display_data_documents_view_all_view, parent)),
				_ => throw new ArgumentException($"Unhandled view type: {viewType}"),
			};

		/// <summary>
		/// Returns the enum's numeric value, for example 0 for Divider and 7 for ViewAllDocuments.
		/// </summary>
		public override int GetItemViewType(int position) => (int)_typedDisplayData[position].Item1;

		private View GenerateInflatedView(int layoutId, ViewGroup parent, string tag = null)
		{
			// Inflating without attaching lets the RecyclerView add the view itself while the
			// parent still supplies the layout parameters.
			View inflatedView = LayoutInflater.From(_context).Inflate(layoutId, parent, false);
			// A null tag leaves the view untagged, which is the default for every view type except
			// dividers.
			inflatedView.Tag = tag;

			return inflatedView;
		}

		/// <summary>
		/// A null list throws when it is enumerated; an empty list clears the RecyclerView.
		/// </summary>
		public void UpdateData(IList<BaseDisplayData> displayData)
		{
			_typedDisplayData = GenerateTypedList(displayData);
			// Signals a full change, so every visible row is rebound and no per-item change
			// animations run.
			NotifyDataSetChanged();
		}

		private IList<Tuple<ViewType, BaseDisplayData>> GenerateTypedList(IList<BaseDisplayData> displayData)
		{
			var typedDisplayData = new List<Tuple<ViewType, BaseDisplayData>>();

			foreach (BaseDisplayData displayDataElement in displayData)
			{
				// Items of any type without a case here are left out, so they are never shown and
				// do not count toward ItemCount.
				switch (displayDataElement)
				{
					case DividerDisplayData dividerData:
						typedDisplayData.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.Divider, dividerData));
						break;
					case DocumentItemDisplayData documentItemData:
						typedDisplayData.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.DocumentItem, documentItemData));
						break;
					case PreviousYearDocumentItemDisplayData previousYearDocumentItemData:
						typedDisplayData.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.PreviousYearDocumentItem, previousYearDocumentItemData));
						break;
					case FutureDocumentsDisplayData futureDocumentsData:
						typedDisplayData.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.FutureDocuments, futureDocumentsData));
						break;
					case MessageWithLinkDisplayData messageWithLinkData:
						typedDisplayData.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.Message, messageWithLinkData));
						break;
					case ListSectionHeaderDisplayData listSectionHeaderData:
						typedDisplayData.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.SectionHeader, listSectionHeaderData));
						break;
					case DocumentsSectionSpacerDisplayData sectionSpacerData:
						typedDisplayData.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.SectionSpacer, sectionSpacerData));
						break;
					case ViewAllDocumentsDisplayData viewAllDocumentsData:
						typedDisplayData.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.ViewAllDocuments, viewAllDocumentsData));
						break;
				}
			}

			return typedDisplayData;
		}

		public override int ItemCount => _typedDisplayData.Count;

		/// <summary>
		/// The order sets the integer values 0 to 7 used as RecyclerView view types, so reordering
		/// changes the numbers but stays consistent within the adapter.
		/// </summary>
		private enum ViewType
		{
			Divider,
			DocumentItem,
			PreviousYearDocumentItem,
			FutureDocuments,
			Message,
			SectionHeader,
			SectionSpacer,
			ViewAllDocuments,
		}
	}
}
