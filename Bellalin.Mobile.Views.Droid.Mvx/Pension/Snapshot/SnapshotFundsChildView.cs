/*
 * Builds the funds card of the pension snapshot: an investment-approach header, a "view funds"
 * link, a more-details label and a pie chart. The constructors inflate the layout, find the four
 * views and hand the three labels to SlideInFromRight. SetUp wires in the view model: the link and
 * a tap on the chart both open the same fund information dialog, the header follows the bound
 * InvestmentApproachHeader pair, and the chart is bound to ChartViewModel through the binding
 * builder. SetUp needs a FragmentActivity because the dialog is shown through its
 * SupportFragmentManager.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Charts;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotFundsChildView : ConstraintLayout
    {
        private readonly TextView _labelInvestmentApproachHeader;
        private readonly TextView _labelViewFunds;
        private readonly TextView _labelMoreDetails;
        /// <summary>
        /// Each view field is looked up once from the inflated layout; it is null if the layout
        /// lacks the matching id.
        /// </summary>
        private readonly PieChartView _viewPieChart;

        public SnapshotFundsChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public SnapshotFundsChildView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            // Must run before the lookups below, which only search the children this inflation
            // attaches.
            Inflate(context, Resource.Layout.snapshot_funds_child_view, this);

            _labelInvestmentApproachHeader = FindViewById<TextView>(Resource.Id.LabelInvestmentApproachHeader);
            _labelViewFunds = FindViewById<TextView>(Resource.Id.LabelViewFunds);
            _labelMoreDetails = FindViewById<TextView>(Resource.Id.LabelMoreDetails);
            _viewPieChart = FindViewById<PieChartView>(Resource.Id.ViewPieChart);

            List<View> views = new List<View>
            {
                _labelInvestmentApproachHeader,
                _labelViewFunds,
                _labelMoreDetails
            };
            views.SlideInFromRight(context);
        }

        public void SetUp(ISnapshotFundsChildViewModel viewModel, IBinder binder, IBindingBuilder bindingBuilder, FragmentActivity activity)
        {
            // Static text set once; unlike the header it is not bound to the view model.
            _labelMoreDetails.Text = SnapshotStrings.MoreDetails;

            // The full label text and the single link key are the same subtitle string, so the
            // whole label acts as one link. The subtitle is read once here, so later changes to it
            // are not shown.
            _labelViewFunds.SetUpMultiClickableTextView(viewModel.InvestmentApproachSubTitle, new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(viewModel.InvestmentApproachSubTitle, 
                    new NonMvvmCrossAsyncCommand(() => ShowFundInvestmentView(viewModel, activity)))
            }, linkTextColor: Resource.Color.BrandPrimary);

            _viewPieChart.SetGraphicSize(activity);

            // A second command with the same target makes a tap on the chart open the dialog as
            // well; both lambdas capture viewModel and activity.
            binder.BindEventToCommand(new EventToCommandBindingDescription
            {
                SourceObject = _viewPieChart,
                EventName = "Click",
                AsyncCommand =  new NonMvvmCrossAsyncCommand(() => ShowFundInvestmentView(viewModel, activity))
            });

            binder.BindPropertyToAction(new PropertyToActionBindingDescription<ISnapshotFundsChildViewModel, Tuple<string, string>>
            {
                Action = UpdateInvestmentApproach,
                SourceObject = viewModel,
                SourcePropertyExpression = x => x.InvestmentApproachHeader
            });
            // The chart takes its data from ChartViewModel through the builder's fluent binding,
            // which takes effect on Apply.
            bindingBuilder.Using<PieChartView, ISnapshotFundsChildViewModel>().Bind(_viewPieChart).To(viewModel, x => x.ChartViewModel).Apply();
        }

        /// <summary>
        /// Handler for InvestmentApproachHeader: Item1 becomes the label text, then Item2 is passed
        /// with the BrandPrimary colour. A null pair leaves the label unchanged.
        /// </summary>
        private void UpdateInvestmentApproach(Tuple<string, string> tuple)
        {
            if(tuple != null)
            {
                _labelInvestmentApproachHeader.Text = tuple.Item1;
                _labelInvestmentApproachHeader.SetSubstringTextColor(tuple.Item2, Resource.Color.BrandPrimary);
            }
        }

        /// <summary>
        /// Creates a new dialog on every tap, handing it FundViewModels as they stand at that
        /// moment, and shows it under the tag "FundInformationView". It returns an already
        /// completed task because the work is synchronous, which lets it serve as an async command
        /// body.
        /// </summary>
        private Task ShowFundInvestmentView(ISnapshotFundsChildViewModel viewModel, FragmentActivity activity)
        {
            FundInformationDialogFragment infoDialogFragment = new FundInformationDialogFragment(viewModel.FundViewModels);
            infoDialogFragment.Show(activity.SupportFragmentManager, "FundInformationView");
            return Task.CompletedTask;
        }
    }
}
