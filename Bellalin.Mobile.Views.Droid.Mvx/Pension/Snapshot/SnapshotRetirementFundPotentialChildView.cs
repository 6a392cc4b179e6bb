/*
 * Builds the retirement fund potential card of the pension snapshot, with an animation, a header,
 * a projection table and a "how we work this out" link. The constructors inflate the layout, find
 * the four views and hand the header, table and link to SlideInFromRight. SetUp stores the view
 * model, starts the animation, sets the header from static strings, binds the table to
 * ElementProjectionTableViewModel through the binding builder, and binds
 * GoToHowWeWorkThisOutCommand so the link is rebuilt whenever that command changes.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotRetirementFundPotentialChildView : ConstraintLayout
    {
        /// <summary>
        /// Holds the view model passed to SetUp; it is null until SetUp runs.
        /// </summary>
        private ISnapshotRetirementFundPotentialChildViewModel _viewModel;
        private readonly ElementAnimation _elementAnimation;
        private readonly TextView _labelCurrentFundPotentialAgeHeader;
        private readonly TextView _labelHowWeWorkThisOut;
        /// <summary>
        /// Its data comes from the builder binding in SetUp.
        /// </summary>
        private readonly ElementProjectionTableView _customRetirementProjectionTableView;

        public SnapshotRetirementFundPotentialChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public SnapshotRetirementFundPotentialChildView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            // Must run before the lookups below, which only find children attached by this
            // inflation.
            Inflate(context, Resource.Layout.snapshot_retirement_fund_potential_child_view, this);

            _elementAnimation = FindViewById<ElementAnimation>(Resource.Id.ElementAnimation);
            _labelCurrentFundPotentialAgeHeader = FindViewById<TextView>(Resource.Id.LabelCurrentFundPotentialAgeHeader);
            _customRetirementProjectionTableView = FindViewById<ElementProjectionTableView>(Resource.Id.CustomRetirementProjectionTableView);
            _labelHowWeWorkThisOut = FindViewById<TextView>(Resource.Id.LabelHowWeWorkThisOut);

            List<View> views = new List<View>
            {
                _labelCurrentFundPotentialAgeHeader,
                _customRetirementProjectionTableView,
                _labelHowWeWorkThisOut
            };
            views.SlideInFromRight(context);
        }

        public void SetUp(ISnapshotRetirementFundPotentialChildViewModel viewModel, IBinder binder,
            IBindingBuilder bindingBuilder, global::Android.App.Activity activity)
        {
            _viewModel = viewModel;
            
            // The animation is sized from the activity, given its view model and then started, in
            // that order.
            _elementAnimation.SetGraphicSize(activity);
            _elementAnimation.Setup(viewModel.ElementAnimationViewModel);
            _elementAnimation.Start();
            // The header is static text rather than a binding. The TotalOfText substring is
            // coloured after the text is assigned, since the colouring call receives only the
            // substring.
            _labelCurrentFundPotentialAgeHeader.Text = SnapshotStrings.CurrentFundPotentialText;
            _labelCurrentFundPotentialAgeHeader.SetSubstringTextColor(SnapshotStrings.TotalOfText, Resource.Color.BrandPrimary);
            
            // The table is bound to ElementProjectionTableViewModel, and the binding takes effect
            // on Apply.
            bindingBuilder.Using<ElementProjectionTableView, ISnapshotRetirementFundPotentialChildViewModel>()
                .Bind(_customRetirementProjectionTableView)
                .To(viewModel, x => x.ElementProjectionTableViewModel)
                .Apply();
            
            // Each new command value runs SetUpHowWeWorkThisOutLink.
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<ISnapshotRetirementFundPotentialChildViewModel, IAsyncCommand>
            {
                Action = SetUpHowWeWorkThisOutLink,
                SourceObject = viewModel,
                SourcePropertyExpression = x => x.GoToHowWeWorkThisOutCommand
            });
        }

        /// <summary>
        /// A null command is ignored, which leaves any earlier link in place. Otherwise
        /// HowWeWorkThisOutText serves as both the full label text and the only link key, so the
        /// whole label becomes one link that runs the command. A later command replaces it by
        /// running this setup again.
        /// </summary>
        private void SetUpHowWeWorkThisOutLink(IAsyncCommand command)
        {
            if (command != null)
            {
                List<KeyValuePair<string, IAsyncCommand>> textAndCommands = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(SnapshotStrings.HowWeWorkThisOutText, command)
                };

                _labelHowWeWorkThisOut.SetUpMultiClickableTextView(SnapshotStrings.HowWeWorkThisOutText, textAndCommands, linkTextColor: Resource.Color.BrandPrimary);
            }
        }
    }
}
