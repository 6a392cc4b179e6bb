/*
 * Creates RecyclerView view holders for each element view type under the given parent. It then
 * binds element view models to holders, following RecyclerView's create-then-bind order.
 */
using Android.Content;
using Android.Views;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public interface IElementViewHolderFactory
    {
        AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder Create(ElementViewType viewType, ViewGroup parent, Context context);

        void Bind(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder viewHolder, ElementViewModel elementViewModel);
    }
}
