/*
 * Builds a help panel for a policy. It inflates a fixed layout into a vertical LinearLayout and
 * looks up its title, description links, phone action, policy number, support hours, footer and
 * two dividers. The constructor styles these children once. SetupViewModelBasedElements then
 * copies values from an IHelpPolicyChildViewModel and shows the title and description only when
 * the view model supplies them.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;
using Bellalin.Mobile.ViewModels.Help;
using AndroidX.Core.Content;
using AViews = Android.Views;

namespace Bellalin.Mobile.Views.Droid.Mvx.Help
{
	public class HelpPolicyChildView : LinearLayout
	{
		private readonly TextView _title;
		private readonly TextView _subTitle;
		private readonly ElementLinksView _elementLinksView;
		private readonly ElementDetailsActionView _phoneNumberElementDetailsAction;
		private readonly ElementTextView _policyNumberElementText;
		private readonly ElementOpenHoursView _supportTimes;
		private readonly TextView _footerText;
		private readonly ElementDividerView _elementFullDividerAboveCallCTA;
		private readonly ElementDividerView _elementFullDividerBellowCallCTA;

		/// <summary>
		/// Serves creation from XML or from code and passes a default style attribute of 0.
		/// </summary>
		public HelpPolicyChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
		{
		}

		public HelpPolicyChildView(Context context, IAttributeSet attrs, int defStyleAttr) :
			base(context, attrs, defStyleAttr)
		{
			Orientation = Android.Widget.Orientation.Vertical;
			// Inflating with this as the root attaches the layout's children directly, so the
			// FindViewById calls below search this view's own tree.
			Inflate(context, Resource.Layout.help_policy_child_view, this);

			_title = FindViewById<TextView>(Resource.Id.LabelTitle);
			_subTitle = FindViewById<TextView>(Resource.Id.LabelSubTitle);
			_elementLinksView = FindViewById<ElementLinksView>(Resource.Id.LinkHelpPolicyDescription);
			_phoneNumberElementDetailsAction = FindViewById<ElementDetailsActionView>(Resource.Id.PhoneNumberElementDetailsAction);
			_policyNumberElementText = FindViewById<ElementTextView>(Resource.Id.PolicyNumberElementText);
			_supportTimes = FindViewById<ElementOpenHoursView>(Resource.Id.SupportTimes);
			_footerText = FindViewById<TextView>(Resource.Id.LabelFooter);
			_elementFullDividerAboveCallCTA = FindViewById<ElementDividerView>(Resource.Id.ElementFullDividerAboveCallCTA);
			_elementFullDividerBellowCallCTA =
				FindViewById<ElementDividerView>(Resource.Id.ElementFullDividerBellowCallCTA);

			_phoneNumberElementDetailsAction.SetBackgroundResource(Android.Resource.Color.White);
			_supportTimes.SetTextColors(Resource.Color.TextSecondary, Resource.Color.TextStandard);

			SetDividers();
		}

		public void SetupViewModelBasedElements(IHelpPolicyChildViewModel viewModel)
		{
			// Title and links are only ever made visible here. When absent they keep the layout's
			// visibility, and a later call without them leaves the earlier text showing.
			if (viewModel.HeaderText.IsNotNullOrEmpty())
			{
				_title.Text = viewModel.HeaderText;
				_title.Visibility = AViews.ViewStates.Visible;
			}

			if (viewModel.DescriptionWithCommand != null)
			{
				_elementLinksView.SetUp(viewModel.DescriptionWithCommand);
				_elementLinksView.Visibility = AViews.ViewStates.Visible;
			}

			// These are set on every call, whatever their values.
			_subTitle.Text = viewModel.SubHeaderText;
			_phoneNumberElementDetailsAction.SetUp(viewModel.PhoneNumberElementDetailsAction);
			_policyNumberElementText.SetUp(viewModel.PolicyNumberElementText);
			_supportTimes.SetUp(viewModel.SupportTimes, FontStyle.Section, FontStyle.Body);
			_footerText.Text = viewModel.FooterText;
		}

		private void SetDividers()
		{
			// GetColor returns a packed ARGB int, which is wrapped into a Color for both divider
			// setters.
			Android.Graphics.Color dividerColor =
				new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.DividerLight));

			// Only the upper divider gets an XLarge bottom margin; the lower one uses default
			// margins.
			_elementFullDividerAboveCallCTA.SetMargins(new ElementMargins(bottom: Presentation.Elements.ElementMargin.XLarge));
			_elementFullDividerBellowCallCTA.SetMargins(new ElementMargins());

			_elementFullDividerAboveCallCTA.SetDividerColor(dividerColor);
			_elementFullDividerBellowCallCTA.SetDividerColor(dividerColor);
		}
	}
}
