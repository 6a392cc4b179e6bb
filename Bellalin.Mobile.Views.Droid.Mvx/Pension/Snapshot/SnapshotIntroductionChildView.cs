/*
 * Builds the snapshot introduction screen: an animation sized to part of the screen, a welcome
 * header and text, an optional policy list, a disclaimer and a continue button. The constructor
 * inflates the layout and caches its views. SetUp then fills in the fixed strings, starts the
 * animation, wires the button to the view model's continue command and binds the header, text and
 * policy list. Whenever the policy list binding fires, the shown views slide in from the right one
 * after another.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Google.Android.Material.Button;
using View = Android.Views.View;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotIntroductionChildView : ConstraintLayout
    {
        private readonly ElementAnimation _animationContainer;
        private readonly TextView _labelWelcomeHeader;
        private readonly TextView _labelWelcomeText;
        private readonly TextView _labelListTitle;
        private readonly ElementStatableListView _policyList;
        private readonly TextView _labelDisclaimer;
        private readonly MaterialButton _buttonContinue;

        public SnapshotIntroductionChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public SnapshotIntroductionChildView(Context context, IAttributeSet attrs, int defStyleAttr) :
            base(context, attrs, defStyleAttr)
        {
            Inflate(context, Resource.Layout.snapshot_introduction_child_view, this);

            _animationContainer = FindViewById<ElementAnimation>(Resource.Id.AnimationContainer);
            _labelWelcomeHeader = FindViewById<TextView>(Resource.Id.LabelWelcomeHeader);
            _labelWelcomeText = FindViewById<TextView>(Resource.Id.LabelWelcomeText);
            _labelListTitle = FindViewById<TextView>(Resource.Id.LabelListTitle);
            _policyList = FindViewById<ElementStatableListView>(Resource.Id.ElementStatableListView);
            _labelDisclaimer = FindViewById<TextView>(Resource.Id.LabelDisclaimer);
            _buttonContinue = FindViewById<MaterialButton>(Resource.Id.ButtonContinue);
        }

        /// <summary>
        /// The activity is used only to read the display metrics for the animation's height.
        /// </summary>
        public void SetUp(ISnapshotIntroductionChildViewModel viewModel, IBinder binder, IBindingBuilder bindingBuilder, Activity activity)
        {
            _labelListTitle.Text = SnapshotStrings.WhichPensionWouldYouLikeToReview;
            _labelDisclaimer.Text = SnapshotStrings.ReceivePensionStatement;
            _labelDisclaimer.Text = SnapshotStrings.ReceivePensionStatement;
            _buttonContinue.Text = SnapshotStrings.StartNow;
            _buttonContinue.Text = SnapshotStrings.StartNow;
            _labelListTitle.Text = SnapshotStrings.WhichPensionWouldYouLikeToReview;
            
            // The container's height is set to 40% of the display height before the animation is
            // set up and started.
            _animationContainer.SetGraphicSize(activity);
            
            _animationContainer.Setup(viewModel.ElementAnimationViewModel);
            _animationContainer.Start();
            
            // The command's task is started but not awaited, so the click handler returns at once;
            // each SetUp call adds another handler to the button.
            _buttonContinue.Click += (sender, e) => { viewModel.ContinueCommand.ExecuteAsync(null).ConfigureAwait(false); };
            
   
            // Header updates arrive as a pair: Item1 is the full text and Item2 the part of it
            // drawn in the brand primary colour.
            binder.BindPropertyToAction<ISnapshotIntroductionChildViewModel, Tuple<string, string>>(
                new PropertyToActionBindingDescription<ISnapshotIntroductionChildViewModel, Tuple<string, string>>()
                {
                    Action = SetUpHeader,
                    SourceObject = viewModel,
                    SourcePropertyExpression = x => x.WelcomeHeader
                });
            
            bindingBuilder.Using<TextView, ISnapshotIntroductionChildViewModel>()
                .Bind(_labelWelcomeText)
                .To(viewModel, x => x.WelcomeText)
                .Apply();

            binder.BindPropertyToAction<ISnapshotIntroductionChildViewModel, ElementStatableListViewModel>(
                new PropertyToActionBindingDescription<ISnapshotIntroductionChildViewModel, ElementStatableListViewModel>()
                {
                    Action = SetUpPolicyList,
                    SourceObject = viewModel,
                    SourcePropertyExpression = x => x.ElementStatableListViewModel
                });
        }
        
        /// <summary>
        /// A null pair leaves the header as it was.
        /// </summary>
        private void SetUpHeader(Tuple<string, string> tuple)
        {
            if (tuple != null)
            {
                _labelWelcomeHeader.Text = tuple.Item1;
                _labelWelcomeHeader.SetSubstringTextColor(tuple.Item2, Resource.Color.BrandPrimary);
            }
        }
        
        /// <summary>
        /// A null list model hides the list and its title and leaves them out of the slide-in;
        /// otherwise the list is set up and shown. In both cases the remaining views slide in 150
        /// ms apart, so each update of the binding replays the entrance.
        /// </summary>
        private void SetUpPolicyList(ElementStatableListViewModel elementStatableListViewModel)
        {
            var views = new List<View>();
            
            if (elementStatableListViewModel != null)
            {
                _policyList.SetUp(elementStatableListViewModel);
                _labelListTitle.Visibility = ViewStates.Visible;
                _policyList.Visibility = ViewStates.Visible;
                
                // The order here sets the stagger: the header starts first and the continue button
                // last, 750 ms later with six views, or 450 ms later with the four views in the
                // else branch.
                views.AddRange(new List<View>() { _labelWelcomeHeader, _labelWelcomeText, _labelListTitle, _policyList, _labelDisclaimer, _buttonContinue });
            }
            else
            {
                _labelListTitle.Visibility = ViewStates.Gone;
                _policyList.Visibility = ViewStates.Gone;
                
                views.AddRange(new List<View>() { _labelWelcomeHeader, _labelWelcomeText, _labelDisclaimer, _buttonContinue });
            }
            
            views.SlideInFromRight(Context);
        }
    }
}
