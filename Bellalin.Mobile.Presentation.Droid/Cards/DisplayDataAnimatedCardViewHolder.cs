/*
 * Binds a card made of one large animated action by handing the first element whose runtime type
 * is exactly ElementLargeActionWithAnimationViewModel to its custom view.
 */
using System.Linq;
using Android.Views;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataAnimatedCardViewHolder : BaseViewHolder<CardDisplayData>
    {
        private readonly ElementLargeActionWithAnimationView _elementLargeActionWithAnimationView;

        public DisplayDataAnimatedCardViewHolder(View view) : base(view)
        {
            _elementLargeActionWithAnimationView = view.FindViewById<ElementLargeActionWithAnimationView>(Resource.Id.ViewLargeActionWithAnimation);
        }

        public override void BindViewHolder(CardDisplayData dataSource)
        {
            // GetType equality matches only that exact type, not subclasses of it. When nothing
            // matches, the view is left as it was before.
            var element = dataSource.Elements.FirstOrDefault(e => e.GetType() == typeof(ElementLargeActionWithAnimationViewModel));
            if (element is ElementLargeActionWithAnimationViewModel viewModel)
            {
                _elementLargeActionWithAnimationView.SetUp(viewModel);
            }
        }
    }
}
