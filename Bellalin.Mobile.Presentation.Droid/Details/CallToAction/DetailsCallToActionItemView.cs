/*
 * Shows one call-to-action entry. Initialize inflates the item layout into this view on first use.
 * With a view model, it fills the text view with the title, a top icon and an accessibility label,
 * and wires taps to the view model's command; with null, it hides the item. The stored command is
 * shared with the click handler, so the most recent Initialize decides what a tap runs.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels.CallToAction;
using Bellalin.Mobile.Presentation.Droid.Extensions;

namespace Bellalin.Mobile.Presentation.Droid.Details.CallToAction
{
    public class DetailsCallToActionItemView : LinearLayout
    {
        private IAsyncCommand _callToActionClickedCommand;

        public DetailsCallToActionItemView(Context context) : base(context)
        {
        }

        public DetailsCallToActionItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void Initialize(BaseDetailsCallToActionItemViewModel viewModel)
        {
            // Inflating only when there are no children lets Initialize run again without adding a
            // second copy of the layout.
            var callToActionView = ChildCount == 0
                ? Inflate(Context, Resource.Layout.details_call_to_action_item, this)
                : this;
            if (viewModel != null)
            {
                _callToActionClickedCommand = viewModel.CallToActionClickedCommand;
                Visibility = ViewStates.Visible;
                var icon = Resources.GetDrawableByName(Context, viewModel.Image);

                var textView = FindViewById<TextView>(Resource.Id.DetailsCallToActionItem);
                textView
                    .SetTextAndFont(viewModel.Title, Presentation.Models.FontStyle.BodyAlbertRegular);
                textView.SetCompoundDrawablesWithIntrinsicBounds(null, icon, null, null);
                // Detaching before attaching keeps exactly one handler across repeated calls, so a
                // tap never runs the command twice.
                textView.Click -= CallToActionItem_Click;
                textView
                    .Click += CallToActionItem_Click;
                textView.ContentDescription = viewModel.AccessibilityIdentifiers?.TitleIdentifier;
            }
            else
            {
                // Invisible rather than Gone keeps the slot's space, so neighbouring items in the
                // row do not shift.
                Visibility = ViewStates.Invisible;
            }
        }

        private void CallToActionItem_Click(object sender, System.EventArgs e)
        {
            // The returned task is not awaited, so the click handler returns immediately.
            _callToActionClickedCommand?.ExecuteAsync(null).ConfigureAwait(false);
        }
    }
}
