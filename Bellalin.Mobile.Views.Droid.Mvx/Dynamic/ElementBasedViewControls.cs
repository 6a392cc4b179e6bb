/*
 * Maps each section key to the ElementCollectionView that renders it, starting from an empty
 * dictionary.
 */
using Bellalin.Mobile.Presentation.Droid.Elements;

using System.Collections.Generic;

namespace Bellalin.Mobile.Views.Droid.Mvx.Dynamic
{
	public class ElementBasedViewControls
	{
		public IDictionary<int, ElementCollectionView> ElementsHolders { get; set; } =
			new Dictionary<int, ElementCollectionView>();
	}
}
