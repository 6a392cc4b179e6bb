/*
 * Holds the result handed to the new business offers screen: the tab view models to show plus an
 * error image and message, all set once in the constructor and stored as given.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.NewBusiness;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers.NewBusiness
{
	[ExcludeFromCodeCoverage]
	public sealed class NewBusinessOfferDisplayData
	{
		public IList<NewBusinessOfferTabViewModel> TabViewModels { get; }

		public ImageData ErrorImageData { get; }

		public string ErrorMessage { get; }

		public NewBusinessOfferDisplayData(IList<NewBusinessOfferTabViewModel> tabViewModels, ImageData errorImageData, string errorMessage)
		{
			TabViewModels = tabViewModels;
			ErrorImageData = errorImageData;
			ErrorMessage = errorMessage;
		}
	}
}
