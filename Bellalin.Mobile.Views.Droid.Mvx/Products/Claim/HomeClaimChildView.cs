/*
 * Shows the home-insurance claim options: an online-claim block with a description link and a
 * start button, and a call-us block with home and emergency phone actions. The constructors
 * inflate the layout into this view and cache each child view. SetUp then fills the fixed titles
 * from ClaimStrings and hands each child view model to its matching element. The emergency-cover
 * section appears only when the view model supplies an emergency call action. SetUp relies on the
 * cached views, so it must run after construction.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Products.Claim;
using Bellalin.Mobile.ViewModels.Resources.Products;

namespace Bellalin.Mobile.Views.Droid.Mvx.Products.Claim
{
    public class HomeClaimChildView : ConstraintLayout
    {
        private readonly TextView _labelHomeClaimOnlineTitle;
        private readonly ElementLinksView _linkHomeClaimOnlineDescription;
        private readonly ElementActionView _buttonHomeClaimOnline;
        private readonly TextView _labelHomeClaimCallUsTitle;
        private readonly TextView _labelHomeClaimCallHomeTitle;
        private readonly TextView _labelHomeClaimCallHomeSubTitle;
        private readonly ElementActionView _buttonHomeClaimCallHome;
        private readonly TextView _labelHomeClaimCallEmergencyTitle;
        private readonly TextView _labelHomeClaimCallEmergencySubTitle;
        private readonly ElementActionView _buttonHomeClaimCallEmergency;
        /// <summary>
        /// A ConstraintLayout group applies its visibility to every view it references, so the
        /// emergency title, subtitle and button are shown or hidden together through this one
        /// field.
        /// </summary>
        private readonly Group _groupHomeClaimCallEmergency;

        public HomeClaimChildView(Context context)
            : this(context, null)
        {
        }

        public HomeClaimChildView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public HomeClaimChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        /// <summary>
        /// The shorter constructors all forward here with null attributes and zero style values, so
        /// inflation and view lookup happen in one place.
        /// </summary>
        public HomeClaimChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Passing this as the root attaches the inflated views directly to this layout, which
            // lets the FindViewById calls below find them.
            Inflate(context, Resource.Layout.home_claim_child_view, this);
            _labelHomeClaimOnlineTitle = FindViewById<TextView>(Resource.Id.LabelHomeClaimOnlineTitle);
            _linkHomeClaimOnlineDescription = FindViewById<ElementLinksView>(Resource.Id.LinkHomeClaimOnlineDescription);
            _buttonHomeClaimOnline = FindViewById<ElementActionView>(Resource.Id.ButtonHomeClaimOnline);
            _labelHomeClaimCallUsTitle = FindViewById<TextView>(Resource.Id.LabelHomeClaimCallUsTitle);
            _labelHomeClaimCallHomeTitle = FindViewById<TextView>(Resource.Id.LabelHomeClaimCallHomeTitle);
            _labelHomeClaimCallHomeSubTitle = FindViewById<TextView>(Resource.Id.LabelHomeClaimCallHomeSubtitle);
            _buttonHomeClaimCallHome = FindViewById<ElementActionView>(Resource.Id.ButtonHomeClaimCallHome);
            _labelHomeClaimCallEmergencyTitle = FindViewById<TextView>(Resource.Id.LabelHomeClaimCallEmergencyTitle);
            _labelHomeClaimCallEmergencySubTitle = FindViewById<TextView>(Resource.Id.LabelHomeClaimCallEmergencySubtitle);
            _buttonHomeClaimCallEmergency = FindViewById<ElementActionView>(Resource.Id.ButtonHomeClaimCallEmergency);
            _groupHomeClaimCallEmergency = FindViewById<Group>(Resource.Id.GroupHomeClaimCallEmergency);
        }

        public void SetUp(IHomeClaimChildViewModel childViewModel)
        {
            // Titles come from static resource strings rather than the view model, so they are
            // identical wherever this view is used.
            _labelHomeClaimOnlineTitle.Text = ClaimStrings.TitleClaimOnline;
            _labelHomeClaimCallUsTitle.Text = ClaimStrings.TitleCallUs;
            _labelHomeClaimCallHomeTitle.Text = ClaimStrings.TitleHomeInsurance;
            _labelHomeClaimCallHomeSubTitle.Text = ClaimStrings.SubTitleHomeInsurance;
            _labelHomeClaimCallEmergencyTitle.Text = ClaimStrings.TitleHomeEmergencyCover;
            _labelHomeClaimCallEmergencySubTitle.Text = ClaimStrings.SubTitleHomeEmergencyCover;

            _linkHomeClaimOnlineDescription.SetUp(childViewModel.ClaimDescriptionViewModel);
            _buttonHomeClaimOnline.SetUp(childViewModel.StartOnlineClaimActionViewModel);
            _buttonHomeClaimCallHome.SetUp(childViewModel.CallHomeActionViewModel);

            // Only the emergency action is checked for null; the other child view models are
            // passed on unchecked. When it is null, the group is set to Gone, so the section takes
            // no layout space, unlike Invisible, which would leave a gap.
            if (childViewModel.CallEmergencyActionViewModel != null)
            {
                _buttonHomeClaimCallEmergency.SetUp(childViewModel.CallEmergencyActionViewModel);
                _groupHomeClaimCallEmergency.Visibility = ViewStates.Visible;
            }
            else
                _groupHomeClaimCallEmergency.Visibility = ViewStates.Gone;
        }
    }
}
