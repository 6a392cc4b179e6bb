/*
 * Binds a card made of one large action with a static image by passing its matching element to a
 * custom view.
 */
using System.Linq;
using Android.Views;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataStaticImageCardViewHolder : BaseViewHolder<CardDisplayData>
    {
        private readonly ElementLargeActionWithImageView _elementLargeActionWithImageView;

        public DisplayDataStaticImageCardViewHolder(View view) : base(view)
        {
            _elementLargeActionWithImageView = view.FindViewById<ElementLargeActionWithImageView>(Resource.Id.ViewLargeActionWithImage);
        }

        public override void BindViewHolder(CardDisplayData dataSource)
        {
            // The is test also matches subclasses of the view model. When no element matches, the
            // view keeps whatever it showed before.
            var element = dataSource.Elements.FirstOrDefault(e => e is ElementLargeActionWithImageViewModel);
            if (element is ElementLargeActionWithImageViewModel viewModel)
            {
                _elementLargeActionWithImageView.SetUp(viewModel);
            }
        }
    }
}
