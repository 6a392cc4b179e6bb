/*
 * Defines the row types that make up an offer's buffer screen, each a plain settable property bag
 * derived from BaseDisplayData, except the clickable section, which derives from
 * BaseTappableDisplayData. OfferBufferDisplayDataMapper fills them from a RecommendedOffer in a
 * fixed order: header, discount sections, section headers with their item rows, terms, then
 * call-to-action buttons. None of the types holds logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer
{
	[ExcludeFromCodeCoverage]
	public sealed class BufferHeaderDisplayData : BaseDisplayData
	{
		public string Title { get; set; }

		public string HeaderImageName { get; set; }

		public string IconImageName { get; set; }
	}

	[ExcludeFromCodeCoverage]
	public sealed class BufferSectionDisplayData : BaseDisplayData
	{
		public string Description { get; set; }
	}

	[ExcludeFromCodeCoverage]
	public sealed class BufferBulletDisplayData : BaseDisplayData
	{
		public string Description { get; set; }
	}

	[ExcludeFromCodeCoverage]
	public sealed class BufferPositiveTickDisplayData : BaseDisplayData
	{
		public string Description { get; set; }
	}

	[ExcludeFromCodeCoverage]
	public sealed class BufferSectionHeaderDisplayData : BaseDisplayData
	{
		public string Title { get; set; }
	}

	/// <summary>
	/// The mapper also uses this row for every non-bullet item of a clickable section when it
	/// builds the eligibility criteria list.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public sealed class BufferParagraphWithHeaderDisplayData : BaseDisplayData
	{
		public string Description { get; set; }
	}

	/// <summary>
	/// LinkCommand is null when the source item had no actions; otherwise it pairs the first
	/// action's title with that action's command.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public sealed class BufferParagraphWithLinkDisplayData : BaseDisplayData
	{
		public string ParagraphText { get; set; }

		public Tuple<string, IAsyncCommand> LinkCommand { get; set; }
	}

	/// <summary>
	/// Unlike the with-header paragraph, this row carries the item's title as well as its
	/// description.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public sealed class BufferParagraphWithoutHeaderDisplayData : BaseDisplayData
	{
		public string Title { get; set; }

		public string Description { get; set; }
	}

	[ExcludeFromCodeCoverage]
	public sealed class BufferTermsAndConditionsDisplayData : BaseDisplayData
	{
		public string Title { get; set; }

		public string Terms { get; set; }
	}

	[ExcludeFromCodeCoverage]
	public sealed class BufferUserActionDisplayData : BaseDisplayData
	{
		public ElementActionViewModel UserAction { get; set; }
	}

	/// <summary>
	/// The mapper sets the inherited DisplayDataTappedCommand to the section's
	/// SectionClickedCommand, so tapping the title runs the section command.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public sealed class BufferClickableSectionDisplayData : BaseTappableDisplayData
	{
		public string Title { get; set; }
	}

	/// <summary>
	/// Title and Amount arrive already HTML-decoded by the offer creator, while Descriptions is
	/// passed through as the same list.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public sealed class BufferDiscountSectionDisplayData : BaseDisplayData
	{
		public string Title { get; set; }

		public string Amount { get; set; }

		public IList<string> Descriptions { get; set; }
	}

	/// <summary>
	/// Built once for each item of a cover-option section, with UserAction shown as a bordered
	/// button for the item's first action.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public sealed class BufferCoverOptionDisplayData : BaseDisplayData
	{
		public string Description { get; set; }

		public string Title { get; set; }

		public ElementActionViewModel UserAction { get; set; }
	}

}
