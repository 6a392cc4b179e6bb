/*
 * Renders a single tappable round action: a label with text and an optional drawable above it,
 * which runs the view model's command when tapped. The constructors inflate the layout and make
 * the view itself the label's click listener. SetUp supplies the text, icon and command, and
 * SetMargins adjusts the label's margins within its parent.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementRoundActionView : FrameLayout, View.IOnClickListener
    {
        private IAsyncCommand<string> _onClickCommand;
        private readonly TextView _labelElementRoundActionView;

        public ElementRoundActionView(Context context) : this(context, null)
        {
        }

        public ElementRoundActionView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementRoundActionView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ElementRoundActionView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_round_action_view, this);
            _labelElementRoundActionView = FindViewById<TextView>(Resource.Id.LabelElementRoundActionView);
            // Only the label is registered, so taps on the rest of the frame do not reach OnClick.
            _labelElementRoundActionView?.SetOnClickListener(this);
        }

        public void SetUp(ElementRoundActionViewModel viewModel)
        {
            _labelElementRoundActionView.Text = viewModel.Text;
            
            // When no drawable matches the image location, the label's existing compound drawables
            // are left unchanged.
            if (Resources.TryGetDrawableByName(Context, viewModel.ImageData.ImageLocation, out var image))
            {
                // Passing the image in the top slot places it above the text, and the other three
                // sides are cleared.
                _labelElementRoundActionView.SetCompoundDrawablesWithIntrinsicBounds(null, image, null, null);
            }

            // Replacing the command on each SetUp means a reused view runs only the latest view
            // model's command.
            _onClickCommand = viewModel.Command;
        }

        /// <summary>
        /// The command is started without awaiting; its task is discarded so exceptions from it are
        /// not observed here. A tap before SetUp has assigned a command does nothing.
        /// </summary>
        public void OnClick(View v) => _ = _onClickCommand?.ExecuteAsync(null).ConfigureAwait(false);

        public void SetMargins(ElementMargins margins)
        {
            // Margins apply only when the label's layout params support them; otherwise the call
            // changes nothing. The params are reassigned so the label picks up the new values on
            // the next layout.
            if (_labelElementRoundActionView.LayoutParameters is ViewGroup.MarginLayoutParams marginLayoutParams)
            {
                marginLayoutParams.TopMargin = margins.Top.GetValue();
                marginLayoutParams.BottomMargin = margins.Bottom.GetValue();
                marginLayoutParams.MarginStart = margins.Left.GetValue();
                marginLayoutParams.MarginEnd = margins.Right.GetValue();
                _labelElementRoundActionView.LayoutParameters = marginLayoutParams;
            }
        }
    }
}
