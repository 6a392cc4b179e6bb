/*
 * Fills a card with a title, one row per additional policy, an optional subtitle and an action
 * button. The constructor chain ends in the four-argument constructor, which inflates the card
 * layout and looks up its four child views once. SetUp then copies a view model's values into
 * those views. It can be called again, because it rebuilds the policy rows from scratch. Each row
 * is a private nested view that inflates its own layout and takes one icon and one title.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Icon;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    /// <summary>
    /// Card that lists the additional policies, each with an icon and a title, and shows an
    /// optional subtitle and an action.
    /// </summary>
    public class ElementCardAdditionalPoliciesView : FrameLayout
    {
        private readonly TextView _labelAdditionalPoliciesCardTitle;
        private readonly LinearLayout _containerAdditionalPoliciesCard;
        private readonly TextView _labelAdditionalPoliciesCardSubtitle;
        private readonly ElementActionView _buttonAdditionalPoliciesCard;

        /// <summary>
        /// Each shorter constructor passes null attributes and zero style values down the chain, so
        /// inflation and the view lookups run once per instance.
        /// </summary>
        public ElementCardAdditionalPoliciesView(Context context) : this(context, null)
        {
        }

        public ElementCardAdditionalPoliciesView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementCardAdditionalPoliciesView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context,
            attrs, defStyleAttr, 0)
        {
        }

        public ElementCardAdditionalPoliciesView(Context context, IAttributeSet attrs, int defStyleAttr,
            int defStyleRes) :
            base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Passing this as the root attaches the inflated children to this view, which is why
            // the FindViewById calls below can find them; they must come after the inflation.
            Inflate(Context, Resource.Layout.element_card_additional_policies_view, this);
            _labelAdditionalPoliciesCardTitle =
                FindViewById<TextView>(Resource.Id.LabelAdditionalPoliciesCardTitle);
            _containerAdditionalPoliciesCard =
                FindViewById<LinearLayout>(Resource.Id.ContainerAdditionalPoliciesCard);
            _labelAdditionalPoliciesCardSubtitle =
                FindViewById<TextView>(Resource.Id.LabelAdditionalPoliciesCardSubtitle);
            _buttonAdditionalPoliciesCard =
                FindViewById<ElementActionView>(Resource.Id.ButtonAdditionalPoliciesCard);
        }

        public void SetUp(ElementCardAdditionalPoliciesViewModel viewModel)
        {
            // The title is assigned as given, with no empty check, unlike the subtitle below.
            _labelAdditionalPoliciesCardTitle.Text = viewModel.Title;

            // The list is cleared first so repeated SetUp calls do not append duplicate policy
            // rows.
            _containerAdditionalPoliciesCard.RemoveAllViews();
            // Each tuple gives one row, kept in the order of AdditionalPolicies.
            foreach (var (iconData, title) in viewModel.AdditionalPolicies)
            {
                // Each row is built with the card's context, so it inflates with the same
                // resources and theme.
                var view = new AdditionalPolicyView(Context);
                view.SetUp(iconData, title);
                _containerAdditionalPoliciesCard.AddView(view);
            }

            // The subtitle is set and shown only when it has text; otherwise the label is hidden.
            if (viewModel.Subtitle.IsNotNullOrEmpty())
            {
                _labelAdditionalPoliciesCardSubtitle.Text = viewModel.Subtitle;
                _labelAdditionalPoliciesCardSubtitle.Visibility = ViewStates.Visible;
            }
            else
            {
                // The text is reset as well as hidden, so a subtitle from an earlier SetUp does
                // not stay in the hidden label.
                _labelAdditionalPoliciesCardSubtitle.Text = string.Empty;
                _labelAdditionalPoliciesCardSubtitle.Visibility = ViewStates.Gone;
            }

            // The action view is set up again on every call, whether or not the action changed.
            _buttonAdditionalPoliciesCard.SetUp(viewModel.ElementAction);
        }

        /// <summary>
        /// One policy row, inflated from its own layout.
        /// </summary>
        private sealed class AdditionalPolicyView : FrameLayout
        {
            private readonly RoundedIconView _iconAdditionalPolicy;
            private readonly TextView _labelAdditionalPolicy;

            public AdditionalPolicyView(Context context) : base(context)
            {
                Inflate(Context, Resource.Layout.additional_policy_view, this);
                _iconAdditionalPolicy = FindViewById<RoundedIconView>(Resource.Id.IconAdditionalPolicy);
                _labelAdditionalPolicy = FindViewById<TextView>(Resource.Id.LabelAdditionalPolicy);
            }

            public void SetUp(ImageData iconData, string title)
            {
                // Drawing the icon is left to RoundedIconView; the row only passes the image data
                // through.
                _iconAdditionalPolicy.SetIconImage(iconData);
                _labelAdditionalPolicy.Text = title;
            }
        }
    }
}
