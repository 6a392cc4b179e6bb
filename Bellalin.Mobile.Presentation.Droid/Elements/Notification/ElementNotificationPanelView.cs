/*
 * Renders a notification panel card: a status icon and background chosen from the view model's
 * style, an optional title, an optional link description and a stack of expandable sections. SetUp
 * binds a view model and rebuilds one section view per section; each section view raises OnClick
 * with its position, and this view answers by collapsing every other open section, so the sections
 * act as an accordion. Handlers on the outgoing view model's sections are detached before the new
 * view model replaces it, so a recycled view can be rebound.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Notification;
using AndroidX.ConstraintLayout.Widget;
using CoreHtmlExtensions = Bellalin.Mobile.Application.Support.Extensions.StringExtensions;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Notification
{
    public class ElementNotificationPanelView : FrameLayout
    {
        /// <summary>
        /// Current view model, and the source of the section list that OnClick indexes into, so it
        /// must be the one whose sections were wired to this view.
        /// </summary>
        private ElementNotificationPanelViewModel _viewModel;
        private readonly LinearLayout _expandableContainer;
        private readonly ConstraintLayout _elementExpandableAccordionCard;
        private readonly TextView _labelElementAccordionStatusTitle;
        private readonly ElementLinksView _elementLinksView;

        private readonly ImageView _imageElementAccordionStatusIcon;

        /// <summary>
        /// Maps each of four statuses to an icon drawable and a color resource; a status missing
        /// from this map leaves the icon and card background as they were.
        /// </summary>
        private static readonly IDictionary<ContextualStatus, ContextualStatusResources>
            ContextualStatusResourceMappings = new Dictionary<ContextualStatus, ContextualStatusResources>
            {
                {ContextualStatus.Information, new ContextualStatusResources(Resource.Drawable.icon_status_information, Resource.Color.StatusInformationTint)},
                {ContextualStatus.Success, new ContextualStatusResources(Resource.Drawable.icon_status_success, Resource.Color.StatusSuccessTint)},
                {ContextualStatus.Warning, new ContextualStatusResources(Resource.Drawable.icon_status_warning, Resource.Color.StatusWarningTint)},
                {ContextualStatus.Error, new ContextualStatusResources(Resource.Drawable.icon_status_error, Resource.Color.StatusErrorTint)},
            };

        public ElementNotificationPanelView(Context context) : this(context, null)
        {
        }

        public ElementNotificationPanelView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementNotificationPanelView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        /// <summary>
        /// Every shorter constructor chains here; the layout is inflated into this view before the
        /// child lookups, which need the inflated children to exist.
        /// </summary>
        public ElementNotificationPanelView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_notification_panel_view, this);
            _expandableContainer =
                FindViewById<LinearLayout>(Resource.Id.ContainerElementAccordionExpandableSection);
            _elementExpandableAccordionCard =
                FindViewById<ConstraintLayout>(Resource.Id.AccordionExpandableCard);
            _labelElementAccordionStatusTitle = FindViewById<TextView>(Resource.Id.LabelElementAccordionStatusTitle);
            _elementLinksView = FindViewById<ElementLinksView>(Resource.Id.LinkAccordionStatusElementDescription);
            _imageElementAccordionStatusIcon = FindViewById<ImageView>(Resource.Id.ImageElementAccordionStatusIcon);
        }

        public void SetUp(ElementNotificationPanelViewModel viewModel)
        {
            // Detach from the outgoing view model's sections first, so a recycled view stops
            // reacting to clicks from sections it no longer shows.
            if (_viewModel?.ExpandableSections != null)
            {
                foreach (var previousSection in _viewModel.ExpandableSections)
                {
                    previousSection.OnClick -= OnClick;
                }
            }

            _viewModel = viewModel;
            
            // A null or empty title leaves the label's current text in place.
            if (_viewModel.Title.IsNotNullOrEmpty())
            {
                _labelElementAccordionStatusTitle.Text = viewModel.Title;
            }

            if (_viewModel.Description != null)
            {
                _elementLinksView.SetUp(viewModel.Description);
                _elementLinksView.Visibility = ViewStates.Visible;
            }
            else
            {
                _elementLinksView.Visibility = ViewStates.Gone;
            }

            // The color resource is applied as the card's background.
            if (ContextualStatusResourceMappings.TryGetValue(_viewModel.ElementStyle, out var statusResources))
            {
                _imageElementAccordionStatusIcon.SetImageResource(statusResources.IconResource);
                _elementExpandableAccordionCard.SetBackgroundResource(statusResources.ColorResource);
            }

            // Runs after _viewModel is replaced, because it builds from the new section list.
            CreateExpandablePanels();
        }

        private void CreateExpandablePanels()
        {
            // With no section list the previously added section views stay; otherwise all are
            // removed and rebuilt, one per section, each told its position in the list.
            if (_viewModel?.ExpandableSections == null) return;
            _expandableContainer.RemoveAllViews();
            var index = 0;
            foreach (var viewModelExpandableSection in _viewModel.ExpandableSections)
            {
                var expandableAccordionView = new NotificationPanelExpandableView(this.Context);
                expandableAccordionView.SetUp(viewModelExpandableSection, index);
                // Removing before adding keeps exactly one subscription per section even when the
                // same view model is bound again.
                viewModelExpandableSection.OnClick -= OnClick;
                viewModelExpandableSection.OnClick += OnClick;
                _expandableContainer.AddView(expandableAccordionView);
                index++;
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins go on the inner card rather than on this view, and only when its layout
            // params support margins; assigning LayoutParameters back applies the change.
            if (_elementExpandableAccordionCard.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _elementExpandableAccordionCard.LayoutParameters = layoutParams;
            }
        }
        
        private void OnClick(object sender, int selectedPanelIndex)
        {
            // Example: with three sections and section 0 open, tapping section 1 toggles section 1
            // in its own view, then this loop skips section 1 and closes section 0.
            if (_viewModel?.ExpandableSections == null || _viewModel.ExpandableSections.Count <= 0) return;
            var selectedPanelViewModel = _viewModel.ExpandableSections[selectedPanelIndex];
            foreach (var viewModelExpandableSection in _viewModel.ExpandableSections)
            {
                if (viewModelExpandableSection == selectedPanelViewModel) continue;
                if (viewModelExpandableSection.IsVisible)
                {
                    viewModelExpandableSection.SetVisibility(false);
                }
            }
        }
    }
}
