/*
 * Binds a card that shows a message about unsupported products through one large action view.
 */
using System.Linq;
using Android.Views;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataUnsupportedProductsMessageViewHolder : BaseViewHolder<CardDisplayData>
    {
        private readonly ElementLargeActionView _elementLargeActionView;

        public DisplayDataUnsupportedProductsMessageViewHolder(View view) : base(view)
        {
            _elementLargeActionView = view.FindViewById<ElementLargeActionView>(Resource.Id.ViewUnsupportedProduct);
        }
        
        public override void BindViewHolder(CardDisplayData dataSource)
        {
            // The element's type must be exactly ElementLargeActionViewModel, because the types
            // are compared directly, so a subclass would not match.
            var unsupportedMessageElement = dataSource.Elements.FirstOrDefault(e => e.GetType() == typeof(ElementLargeActionViewModel));

            // If no such element exists, the view is left unchanged and may still show a previous
            // card's content.
            if (unsupportedMessageElement is ElementLargeActionViewModel elementLargeActionViewModel)
            {
                _elementLargeActionView.SetUp(elementLargeActionViewModel);
            }
        }
    }
}
