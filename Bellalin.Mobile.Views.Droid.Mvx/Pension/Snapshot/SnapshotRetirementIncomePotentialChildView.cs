/*
 * Retirement income step of a pension snapshot. The constructor inflates the layout, finds the
 * animation, header, projection table and explanation label, and hands the last three to
 * SlideInFromRight. SetUp starts the animation, sets the header and colours one substring of it in
 * the brand primary colour, and binds the table to the view model's projection table view model.
 * It also routes HowWeWorkThisOutCommand through the binder to SetUpHowWeWorkThisOutLink, which
 * turns the label into a link only when a command is present.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotRetirementIncomePotentialChildView : ConstraintLayout
    {
        private readonly ElementAnimation _elementAnimation;
        private readonly TextView _labelCurrentIncomePotentialAgeHeader;
        private readonly ElementProjectionTableView _projectionTableView;
        private readonly TextView _labelHowWeWorkThisOut;

        public SnapshotRetirementIncomePotentialChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public SnapshotRetirementIncomePotentialChildView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Inflate(context, Resource.Layout.snapshot_retirement_income_potential_child_view, this);

            _elementAnimation = FindViewById<ElementAnimation>(Resource.Id.ElementAnimation);
            _labelCurrentIncomePotentialAgeHeader = FindViewById<TextView>(Resource.Id.LabelCurrentIncomePotentialAgeHeader);
            _projectionTableView = FindViewById<ElementProjectionTableView>(Resource.Id.CustomRetirementIncomeProjectionTableView);
            _labelHowWeWorkThisOut = FindViewById<TextView>(Resource.Id.LabelIncomeHowWeWorkThisOut);

            new List<View>
            {
                _labelCurrentIncomePotentialAgeHeader,
                _projectionTableView,
                _labelHowWeWorkThisOut
            }.SlideInFromRight(context);
        }

        public void SetUp(ISnapshotRetirementIncomePotentialChildViewModel viewModel, IBinder binder,
            IBindingBuilder bindingBuilder, FragmentActivity activity)
        {
            _elementAnimation.SetGraphicSize(activity);
            _elementAnimation.Setup(viewModel.ElementAnimationViewModel);
            _elementAnimation.Start();

            _labelCurrentIncomePotentialAgeHeader.Text = SnapshotStrings.AnnualIncomeHeaderText;
            // The colour is applied to the AnnualIncomeHeaderHighlightText substring of the text
            // assigned just above, so the header text must be set first.
            _labelCurrentIncomePotentialAgeHeader.SetSubstringTextColor(SnapshotStrings.AnnualIncomeHeaderHighlightText,
                Resource.Color.BrandPrimary);

            // Unlike the header, the table gets its content through a binding to
            // ElementProjectionTableViewModel rather than a one-time assignment.
            bindingBuilder.Using<ElementProjectionTableView, ISnapshotRetirementIncomePotentialChildViewModel>()
                .Bind(_projectionTableView)
                .To(viewModel, x => x.ElementProjectionTableViewModel)
                .Apply();

            binder.BindPropertyToAction(
                new PropertyToActionBindingDescription<ISnapshotRetirementIncomePotentialChildViewModel, IAsyncCommand>
                {
                    Action = SetUpHowWeWorkThisOutLink,
                    SourceObject = viewModel,
                    SourcePropertyExpression = x => x.HowWeWorkThisOutCommand
                });
        }

        /// <summary>
        /// With a null command nothing is set up, and the label keeps whatever the layout gives it.
        /// Otherwise HowWeWorkThisOutText becomes both the label's text and its only clickable
        /// span, mapped to the command, centre aligned and coloured in the brand primary colour.
        /// </summary>
        private void SetUpHowWeWorkThisOutLink(IAsyncCommand command)
        {
            if (command != null)
            {
                // Text-to-command pairs with a single entry whose key is the full label text, so
                // the link covers the whole string.
                var linkKeyValue =
                    new List<KeyValuePair<string, IAsyncCommand>>
                    {
                        new(SnapshotStrings.HowWeWorkThisOutText, command)
                    };

                _labelHowWeWorkThisOut.SetUpMultiClickableTextView(
                    SnapshotStrings.HowWeWorkThisOutText,
                    linkKeyValue,
                    null,
                    Presentation.Elements.Alignment.Center,
                    true,
                    Resource.Color.BrandPrimary);
            }
        }
    }
}
