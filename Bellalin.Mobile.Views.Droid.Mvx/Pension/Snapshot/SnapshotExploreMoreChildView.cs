/*
 * Final "explore more" step of a pension snapshot. The constructor inflates the layout, finds the
 * animation, two labels and an action container, and hands the labels and the container to
 * SlideInFromRight. SetUp starts the animation, writes fixed texts and asks the binder to call
 * PopulateActions with the view model's list of selectable items. PopulateActions turns a single
 * item into one primary button, and two or more items into a divided list, adding the new views to
 * the container.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotExploreMoreChildView : FrameLayout
    {
        /// <summary>
        /// Height given only to the full divider drawn above the action list; the thin dividers
        /// between items keep their default height.
        /// </summary>
        private const int DividerHeight = 2;
        /// <summary>
        /// Alpha given to the thin dividers after each list item, while the top divider keeps its
        /// default alpha.
        /// </summary>
        private const int ThinDividerOpacity = 128;

        private readonly ElementAnimation _elementAnimation;
        private readonly TextView _labelExploreMoreHeader;
        private readonly TextView _labelSnapshotCompleteMessage;
        private readonly LinearLayout _linearLayoutActionContainer;

        public SnapshotExploreMoreChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public SnapshotExploreMoreChildView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Inflate(context, Resource.Layout.snapshot_explore_more_child_view, this);

            _elementAnimation = FindViewById<ElementAnimation>(Resource.Id.ElementAnimation);
            _labelExploreMoreHeader = FindViewById<TextView>(Resource.Id.LabelExploreMoreHeader);
            _labelSnapshotCompleteMessage = FindViewById<TextView>(Resource.Id.LabelSnapshotCompleteMessage);
            _linearLayoutActionContainer = FindViewById<LinearLayout>(Resource.Id.LinearLayoutActionContainer);

            new List<View>
            {
                _labelExploreMoreHeader,
                _labelSnapshotCompleteMessage,
                _linearLayoutActionContainer
            }.SlideInFromRight(context);
        }

        public void SetUp(ISnapshotExploreMoreChildViewModel viewModel, IBinder binder, Activity activity)
        {
            _elementAnimation.SetGraphicSize(activity);
            _elementAnimation.Setup(viewModel.ElementAnimationViewModel);
            _elementAnimation.Start();
            _labelExploreMoreHeader.Text = SnapshotStrings.ExploreMoreHeader;
            _labelSnapshotCompleteMessage.Text = SnapshotStrings.SnapshotCompleteMessage;

            // The binder passes the ElementSelectableListItemViewModels value to PopulateActions.
            // That method only appends views, so each call adds to whatever is already in the
            // container.
            binder.BindPropertyToAction(
                new PropertyToActionBindingDescription<ISnapshotExploreMoreChildViewModel, IList<ElementSelectableListItemViewModel>>
                {
                    Action = PopulateActions,
                    SourceObject = viewModel,
                    SourcePropertyExpression = vm => vm.ElementSelectableListItemViewModels
                });
        }

        /// <summary>
        /// One item becomes a primary ElementActionView built from that item's title and tapped
        /// command. Two or more items become a white divider followed, for each item, by a
        /// selectable list item and a thin white divider, so three items add seven views. An empty
        /// list adds nothing, and a null list throws when Count is read.
        /// </summary>
        private void PopulateActions(IList<ElementSelectableListItemViewModel> actions)
        {
            // A single action is shown as a button without any dividers, instead of as a one-row
            // list.
            if (actions.Count == 1)
            {
                var buttonViewModel = actions[0];

                var primaryButtonViewModel = new ElementActionViewModel(
                    buttonViewModel.TappedCommand,
                    Presentation.Details.ViewModels.CallToActionStyleType.Primary,
                    buttonViewModel.Title,
                    null,
                    ElementTextStyle.BodyBaluginePrimary);

                var buttonSingle = new ElementActionView(Context);
                buttonSingle.SetUp(primaryButtonViewModel);

                _linearLayoutActionContainer.AddView(buttonSingle);
            }
            else if (actions.Count > 0)
            {
                var editOptionsDivider = new ElementDividerView(Context);
                editOptionsDivider.SetDividerColor(Color.White);
                editOptionsDivider.SetDividerHeight(DividerHeight);
                editOptionsDivider.SetMargins(new ElementMargins(ElementMargin.None, ElementMargin.None));
                _linearLayoutActionContainer.AddView(editOptionsDivider);

                for (var i = 0; i < actions.Count; i++)
                {
                    var action = actions[i];

                    var element = new ElementSelectableListItemView(Context);
                    element.SetUp(Context, action);
                    // Items and dividers all get zero margins, so the list runs edge to edge
                    // inside the container.
                    element.SetMargins(new ElementMargins(ElementMargin.None, ElementMargin.None));

                    var thinDivider = new ElementDividerView(Context);
                    thinDivider.SetDividerColor(Color.White);
                    thinDivider.SetDividerAlpha(ThinDividerOpacity);
                    thinDivider.SetMargins(new ElementMargins(ElementMargin.None, ElementMargin.None));

                    _linearLayoutActionContainer.AddView(element);
                    _linearLayoutActionContainer.AddView(thinDivider);
                }
            }
        }
    }
}
