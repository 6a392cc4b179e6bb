/*
 * Builds an Android View for an element view model with its position context, or refreshes an
 * existing view with another element view model.
 */
using Android.Content;
using Android.Views;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public interface IDroidElementViewFactory
    {
        View CreateView(ElementViewModelWithPositionContext vmContext, Context context);

        void UpdateView(ElementViewModel elementViewModel, Context context, View view);
    }
}
