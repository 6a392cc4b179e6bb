using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Bellalin.Mobile.Presentation.Droid
{
    /// <summary>
    /// A RecyclerView row that knows how to show one item of type T; adapters call BindViewHolder
    /// each time the row is given an item, so a recycled holder must overwrite all it shows.
    /// </summary>
    public abstract class BaseViewHolder<T> : RecyclerView.ViewHolder
    {
        protected BaseViewHolder(View itemView) : base(itemView)
        {
        }

        public abstract void BindViewHolder(T dataSource);
    }
}
