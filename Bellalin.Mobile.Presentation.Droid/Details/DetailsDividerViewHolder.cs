/*
 * Holds a divider row and shows or hides its section-end spacer. DetailsAdapter binds true after
 * flattened information sections and false for a divider it appends at the end of the sections.
 */
using Android.Views;
using AndroidX.Legacy.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Droid;

namespace Bellalin.Mobile.Presentation.Droid.Details
{
    public class DetailsDividerViewHolder : RecyclerView.ViewHolder
    {
        private readonly Space _spacerSectionEnd;

        public DetailsDividerViewHolder(View view) : base(view)
        {
            _spacerSectionEnd = view.FindViewById<Space>(Resource.Id.SpacerSectionEnd);
        }

        public void BindViewHolder(bool sectionEnd)
        {
            // Gone, rather than Invisible, also removes the spacer's space from the layout.
            _spacerSectionEnd.Visibility = sectionEnd ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
