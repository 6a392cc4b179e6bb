/*
 * Feeds a recycler view from display data arranged in sections. UpdateData flattens every section,
 * in order, into one list of (view type, item) pairs and then redraws all rows. The view type for
 * each item is chosen once at that point. GetItemViewType, OnCreateViewHolder and OnBindViewHolder
 * all read that stored choice, so the layout inflated and the cast applied on binding always
 * agree. Card items are split into three view types by the elements they contain; headers and
 * carousels each have one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.Presentation.Droid.Cards;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;
using Midlife.Core.ViewModels.DisplayData;
using DisplayDataSection = Midlife.Core.ViewModels.DisplayData.DisplayDataSection;
using IDisplayDataSectionCollection = Midlife.Core.ViewModels.DisplayData.IDisplayDataSectionCollection;

namespace Midlife.Droid.Views.DisplayData
{
	public class HomeRecyclerViewAdapter : RecyclerView.Adapter
	{
		private readonly Context _context;
		/// <summary>
		/// Passed only to the carousel view holders.
		/// </summary>
		private readonly int _parentWidth;
		/// <summary>
		/// One entry per displayed row, in section order and then item order; Item1 selects holder
		/// and layout, and Item2 is the data bound to it.
		/// </summary>
		private readonly IList<Tuple<ViewType, BaseDisplayData>> _typedDisplayData = new List<Tuple<ViewType, BaseDisplayData>>();

		public override int ItemCount => _typedDisplayData.Count;

		public HomeRecyclerViewAdapter(Context context, int parentWidth)
		{
			_context = context;
			_parentWidth = parentWidth;
		}

		public override int GetItemViewType(int position)
		{
			// The enum value is reported as an int; the recycler view hands it back as viewType to
			// OnCreateViewHolder.
			return (int)_typedDisplayData[position].Item1;
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			// The holder type was created from this position's stored ViewType, so the cast on
			// Item2 matches: Intro, Quiz and QuizResult entries all hold CardDisplayData.
			switch (holder)
			{
				case DisplayDataUnsupportedProductsMessageViewHolder holderIntro:
					holderIntro.BindViewHolder((CardDisplayData)_typedDisplayData[position].Item2);
					break;
				case DisplayDataQuizCardViewHolder holderQuiz:
					holderQuiz.BindViewHolder((CardDisplayData)_typedDisplayData[position].Item2);
					break;
				case DisplayDataQuizResultCardViewHolder holderQuizResult:
					holderQuizResult.BindViewHolder((CardDisplayData)_typedDisplayData[position].Item2);
					break;
				case DisplayDataHeaderViewHolder holderHeader:
					holderHeader.BindViewHolder((HeaderDisplayData)_typedDisplayData[position].Item2);
					break;
				case DisplayDataPropositionCarouselViewHolder holderChecklistCarousel:
					holderChecklistCarousel.BindViewHolder((PropositionCarouselDisplayData)_typedDisplayData[position].Item2);
					break;
				default:
					// Reached only by a holder type that no case lists.
					throw new ArgumentException($"Unexpected viewholder type encountered: {holder.GetType()}");
			}
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			// Each case pairs a layout with a holder; inflating with attachToRoot false leaves
			// attaching the view to the recycler view.
			switch ((ViewType)viewType)
			{
				case ViewType.Intro:
					return new DisplayDataUnsupportedProductsMessageViewHolder(LayoutInflater.From(_context)?
						.Inflate(Resource.Layout.element_large_action_message, parent, false));
				case ViewType.Quiz:
					return new DisplayDataQuizCardViewHolder(LayoutInflater.From(_context)?
						.Inflate(Resource.Layout.element_display_data_quiz_card, parent, false), _context);
				case ViewType.QuizResult:
					return new DisplayDataQuizResultCardViewHolder(LayoutInflater.From(_context)?
						.Inflate(Resource.Layout.element_display_data_quiz_result_card, parent, false), _context);
				case ViewType.Header:
					return new DisplayDataHeaderViewHolder(LayoutInflater.FromContext(_context)?.Inflate(Resource.Layout.element_header_data, parent, false));
                case ViewType.ChecklistCarousel:
					return new DisplayDataPropositionCarouselViewHolder(LayoutInflater.From(_context)?
						.Inflate(Resource.Layout.element_proposition_carousel, parent, false), _context, _parentWidth);
				default:
					// Reached only for an int with no ViewType case.
					throw new ArgumentException($"Unhandled view type: {viewType}");
			}
		}

		public void UpdateData(IDisplayDataSectionCollection displayData)
		{
			// Clearing first makes the list reflect only the new collection; NotifyDataSetChanged
			// then rebinds every row, since no finer change is reported.
			_typedDisplayData.Clear();
			foreach (var section in displayData.Sections)
			{
				_typedDisplayData.TryAddRange(GetTypedDataForSection(section));
			}
			NotifyDataSetChanged();
		}

		private IList<Tuple<ViewType, BaseDisplayData>> GetTypedDataForSection(DisplayDataSection section)
		{
			var typedData = new List<Tuple<ViewType, BaseDisplayData>>();

			foreach (var item in section.Items)
			{
				// Items of any other type match no case and are dropped, taking no position; a
				// section of a header, a card and an unlisted item gives two entries.
				switch (item)
				{
					case CardDisplayData cardDisplayData:
						typedData.Add(GetTypedCardDisplayData(cardDisplayData));
						break;
					case HeaderDisplayData header:
						typedData.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.Header, header));
						break;
                    case PropositionCarouselDisplayData carousel:
                        typedData.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.ChecklistCarousel, carousel));
                        break;
				}
			}

			return typedData;
		}

		private Tuple<ViewType, BaseDisplayData> GetTypedCardDisplayData(CardDisplayData cardDisplayData)
		{
			Tuple<ViewType, BaseDisplayData> type;
			// Check order sets priority: a card holding both a large action element and a
			// financial title value element becomes Intro; a card with neither becomes Quiz.
			if (cardDisplayData.Elements.Any(e => e is ElementLargeActionViewModel))
			{
				type = new Tuple<ViewType, BaseDisplayData>(ViewType.Intro, cardDisplayData);
			}
			else if (cardDisplayData.Elements.Any(e => e is ElementCardFinancialTitleValueViewModel))
			{
				type = new Tuple<ViewType, BaseDisplayData>(ViewType.QuizResult, cardDisplayData);
			}
			else
			{
				type = new Tuple<ViewType, BaseDisplayData>(ViewType.Quiz, cardDisplayData);
			}

			return type;
		}

		/// <summary>
		/// Values are implicitly 0 to 4 and are used directly as recycler view item view types.
		/// </summary>
		private enum ViewType
		{
			Intro,
			Quiz,
			QuizResult,
			Header,
			ChecklistCarousel
		}
	}
}
