/*
 * Shows one beneficiary as a card. The constructor inflates the element_beneficiary_view layout
 * into this frame and caches the name label and four title-value rows. SetUp then fills the label
 * and gives each row its caption and the matching value from the beneficiary model: relationship,
 * date of birth, address or share. SetMargins sets the margins of the inflated inner container,
 * not of this frame.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Object = Java.Lang.Object;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementBeneficiaryView : FrameLayout
    {
        private ElementBeneficiaryViewModel _viewModel;

        private readonly ConstraintLayout _containerLayout;
        private readonly TextView _labelName;

        private readonly ElementTitleValueView _titleValueRelationship;
        private readonly ElementTitleValueView _titleValueDateOfBirth;
        private readonly ElementTitleValueView _titleValueAddress;
        private readonly ElementTitleValueView _titleValueBeneficiaryShare;

        public ElementBeneficiaryView(Context context) : this(context, null) { }

        public ElementBeneficiaryView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public ElementBeneficiaryView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) {}

        /// <summary>
        /// The shorter constructors pass null attributes and zero style values down to this one, so
        /// every construction path inflates the layout and looks up the views here exactly once.
        /// </summary>
        public ElementBeneficiaryView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_beneficiary_view, this);
            // After inflation, the layout's root is this frame's first child. If that root is not
            // a ConstraintLayout, the cast gives null and SetMargins then has no effect.
            _containerLayout = GetChildAt(0) as ConstraintLayout;
            _labelName = FindViewById<TextView>(Resource.Id.LabelName);

            _titleValueRelationship = FindViewById<ElementTitleValueView>(Resource.Id.BeneficiaryTitleValueRelationship);
            _titleValueDateOfBirth = FindViewById<ElementTitleValueView>(Resource.Id.BeneficiaryTitleValueDateOfBirth);
            _titleValueAddress = FindViewById<ElementTitleValueView>(Resource.Id.BeneficiaryTitleValueAddress);
            _titleValueBeneficiaryShare = FindViewById<ElementTitleValueView>(Resource.Id.BeneficiaryTitleValuePercentage);
        }

        public void SetUp(ElementBeneficiaryViewModel viewModel)
        {
            _viewModel = viewModel;
            _labelName.Text = viewModel.Name;

            _titleValueRelationship.SetUp(CreateTitleValueViewModel(PensionStrings.YourBeneficiariesRelationshipText,
                viewModel.Relationship));
            _titleValueDateOfBirth.SetUp(CreateTitleValueViewModel(PensionStrings.DateOfBirth, viewModel.DateOfBirth));
            _titleValueAddress.SetUp(CreateTitleValueViewModel(PensionStrings.Address, viewModel.Address));
            _titleValueBeneficiaryShare.SetUp(CreateTitleValueViewModel(PensionStrings.YourBeneficiariesShareText, 
                viewModel.Share));
        }

        public void SetMargins(ElementMargins margins)
        {
            // The null-conditional and the as-cast together mean that a missing container, or
            // layout params that are not margin params, leave the margins unchanged.
            var marginLayoutParams =_containerLayout?.LayoutParameters as ViewGroup.MarginLayoutParams;

            if (marginLayoutParams != null)
            {
                marginLayoutParams.TopMargin = margins.Top.GetValue();
                marginLayoutParams.BottomMargin = margins.Bottom.GetValue();
                // Left and Right map to start and end margins, so they swap sides in a
                // right-to-left layout.
                marginLayoutParams.MarginStart = margins.Left.GetValue();
                marginLayoutParams.MarginEnd = margins.Right.GetValue();

                // Assigning the params back makes the container request a new layout, so the
                // changed margins are applied.
                _containerLayout.LayoutParameters = marginLayoutParams;
            }
        }

        /// <summary>
        /// Every row uses the standard style with the CopyToClipboard option, and passes null as
        /// the third constructor argument.
        /// </summary>
        private ElementTitleValueViewModel CreateTitleValueViewModel(string title, string value) => 
            new ElementTitleValueViewModel(title, value, null, ElementTitleValueStyle.Standard,
                ElementTitleValueOptions.CopyToClipboard);
    }
}
