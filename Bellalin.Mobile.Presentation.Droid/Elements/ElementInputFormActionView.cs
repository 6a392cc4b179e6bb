/*
 * Shows a tappable row with a leading icon and a title, and runs an async command from its view
 * model when tapped. The constructor inflates the layout and caches the container, icon and title.
 * SetUp fills them, stores the command and registers this view as the container's click listener,
 * so taps do nothing until SetUp has run. SetMargins adjusts the container's margins.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementInputFormActionView : ConstraintLayout, View.IOnClickListener
    {
        private readonly ConstraintLayout _containerView;
        private readonly ImageView _imageIcon;
        private readonly TextView _labelTitle;
        private IAsyncCommand _command;

        public ElementInputFormActionView(Context context) : this(context, null)
        {
        }

        public ElementInputFormActionView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementInputFormActionView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Inflate(Context, Resource.Layout.element_input_form_action_view, this);

            _containerView = FindViewById<ConstraintLayout>(Resource.Id.ContainerView);
            _imageIcon = FindViewById<ImageView>(Resource.Id.ImageIcon);
            _labelTitle = FindViewById<TextView>(Resource.Id.LabelTitle);
        }

        public void SetUp(ElementInputFormActionViewModel viewModel)
        {
            _imageIcon.LoadImageData(viewModel.LeadingIcon, Context);
            _labelTitle.Text = viewModel.Text;
            // Each SetUp replaces the stored command, and setting the listener again replaces the
            // old one, so repeated calls never stack handlers.
            _command = viewModel.Command;
            _containerView.SetOnClickListener(this);
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_containerView?.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _containerView.LayoutParameters = layoutParams;
            }
        }

        public void OnClick(View view)
        {
            // The command runs with a null parameter and is not awaited, so the click returns at
            // once. When no command is set, the tap is ignored.
            _command?.ExecuteAsync(null).ConfigureAwait(false);
        }
    }
}
