/*
 * An Android list row that inflates its own layout, shows an optional icon, a title and a chevron,
 * and passes taps on to a view model command. The constructors inflate the layout and cache the
 * child views. SetUp must then bind a view model before taps do anything, and it can be called
 * again to rebind the same view. SetMargins changes the inner container's margins on its own.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;
using Color = Android.Graphics.Color;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementSelectableListItemView : ConstraintLayout
    {
        /// <summary>
        /// Set by SetUp and read by the click handler; until SetUp runs it is null, so a tap does
        /// nothing.
        /// </summary>
        private IAsyncCommand<string> _onClickCommand;
        private string _context;
        private ConstraintLayout _containerSelectableListItem;
        private ImageView _imageIcon;
        private ImageView _imageChevron;
        private TextView _labelTitle;
        
        public ElementSelectableListItemView(Context context) : base(context)
        {
            Initialize(context);
        }

        public ElementSelectableListItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public void SetUp(Context context, ElementSelectableListItemViewModel viewModel)
        {
            // When the icon name resolves to no drawable, the icon is set to Gone so it takes no
            // space in the row.
            if (Context.Resources.TryGetDrawableByName(Context, viewModel.IconName, out var drawable))
            {
                _imageIcon.SetImageDrawable(drawable);
                _imageIcon.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                _imageIcon.Visibility = Android.Views.ViewStates.Gone;
            }

            SetUpStyle(viewModel);

            _onClickCommand = viewModel.TappedCommand;
            _context = viewModel.DataContext;

            // Removing the handler before adding it keeps exactly one subscription when SetUp runs
            // again on the same view. Without this, each rebind would add another handler, and one
            // tap would run the command several times.
            _containerSelectableListItem.Click -= ContainerSelectableListItem_OnClick;
            _containerSelectableListItem.Click += ContainerSelectableListItem_OnClick;
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins are applied only if the container's layout parameters support margins;
            // otherwise the call changes nothing.
            if (_containerSelectableListItem.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();

                // Assigning the parameters back makes the view request a layout pass, so the new
                // margins take effect.
                _containerSelectableListItem.LayoutParameters = layoutParams;
            }
        }
        
        private void Initialize(Context context)
        {
            Inflate(context, Resource.Layout.element_selectable_list_item_view, this);

            _containerSelectableListItem = FindViewById<ConstraintLayout>(Resource.Id.ContainerSelectableListItem);
            _imageIcon = FindViewById<ImageView>(Resource.Id.ImageIcon);
            _imageChevron = FindViewById<ImageView>(Resource.Id.ImageChevron);
            _labelTitle = FindViewById<TextView>(Resource.Id.LabelTitle);
        }

        private void SetUpStyle(ElementSelectableListItemViewModel viewModel)
        {
            var resources = Android.App.Application.Context.Resources;

            // Only Tertiary changes the background and the chevron tint; every other style keeps
            // the layout's defaults and sets only the title. In both branches, IsHighlighted picks
            // Callout over Body.
            switch (viewModel.Style)
            {
                case SelectableListItemStyle.Tertiary:
                    _containerSelectableListItem.SetBackgroundColor(resources.GetCompatColor(Resource.Color.BrandTertiary));
                    _imageChevron.SetColorFilter(Color.White);

                    _labelTitle.SetUpTextView(viewModel.Title, viewModel.IsHighlighted ? FontStyle.Callout : FontStyle.Body, Resource.Color.TextInverted);
                    break;

                default:
                    _labelTitle.SetUpTextView(viewModel.Title, viewModel.IsHighlighted ? FontStyle.Callout : FontStyle.Body);
                    break;

            }
        }

        private void ContainerSelectableListItem_OnClick(object sender, System.EventArgs e)
        {
            // The command's task is started but not awaited, so the handler returns at once. The
            // null-conditional skips the call when no command is bound.
            _ = _onClickCommand?.ExecuteAsync(_context).ConfigureAwait(false);
        }
    }
}
