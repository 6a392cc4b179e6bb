/*
 * Fixed title and subtitle pair for a new business offer header, both stored as given at
 * construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers.NewBusiness
{
	[ExcludeFromCodeCoverage]
	public sealed class NewBusinessOfferHeaderDisplayData
	{
		public string Title { get; }
		public string Subtitle { get; }

		public NewBusinessOfferHeaderDisplayData(string title, string subtitle)
		{
			Title = title;
			Subtitle = subtitle;
		}
	}
}
