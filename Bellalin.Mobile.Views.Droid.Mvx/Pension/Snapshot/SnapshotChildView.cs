/*
 * Hosts the pension snapshot flow: a toolbar, a fragment area showing one fragment per step, a
 * step counter and Back and Next buttons, all recoloured for each step. The constructor caches the
 * child views. SetUp must then run once to store the view model and activity pieces, bind the step
 * type, counter and buttons, and subscribe to fragment attachment. Each step change disables the
 * buttons and swaps in that step's fragment. When an MvxFragment attaches, the colours,
 * visibilities and bottom padding are read from the view model, and the buttons come back on
 * either at once or when the colour animation ends.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.Views.Droid.Mvx.BottomNavigation;
using Java.Interop;
using MvvmCross;
using MvvmCross.Platforms.Android.Views.Fragments;
using Bellalin.Mobile.ViewModels.Resources;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Graphics;
using View = Android.Views.View;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Android.Animation;
using AndroidX.Core.Content;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotChildView : FrameLayout
    {
        /// <summary>
        /// Base bottom padding for the fragment area while any button is visible, before the
        /// density scaling in OnFragmentAttached.
        /// </summary>
        private const int ScrollViewGradientPadding = 100;
        private const int ColourAnimationDurationMilliseconds = 1000;

        private readonly Button _buttonNext;
        private readonly Button _buttonBack;
        private readonly ElementStepCounterView _stepCounter;
        private readonly View _stepCounterContainer;
        private readonly View _buttonBackground;
        private readonly View _opaqueButtonBackground;
        private readonly FrameLayout _scrollingContent;
        private readonly ConstraintLayout _controllerView;
        
        /// <summary>
        /// These are assigned in SetUp, which must run before the bound step type first changes;
        /// the colour fields are filled in by SetColors.
        /// </summary>
        private ISnapshotChildViewModel _viewModel;
        private ISnapshotFragmentAdapter _fragmentAdapter;
        private FragmentManager _fragmentManager;
        private ActionBar _actionBar;
        private Window _window;
        private IMvxFragmentFactory _fragmentFactory;
        /// <summary>
        /// The colour animation currently running, if any; OnAnimationEnd unsubscribes from it and
        /// clears it.
        /// </summary>
        private ValueAnimator _animator;
        /// <summary>
        /// Colours applied by the last SetColors call; while the background one still holds its
        /// default, the next call sets colours directly instead of animating.
        /// </summary>
        private Color _previousBackgroundColor;
        private Color _previousFrameColor;

        public SnapshotChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public SnapshotChildView(Context context, IAttributeSet attrs, int defStyleAttr) :
            base(context, attrs, defStyleAttr)
        {
            // Inflates into this FrameLayout itself, so the lookups below find the layout's views
            // as descendants.
            Inflate(context, Resource.Layout.snapshot_child_view, this);

            _buttonNext = FindViewById<Button>(Resource.Id.ButtonNext);
            _buttonBack = FindViewById<Button>(Resource.Id.ButtonBack);
            _stepCounter = FindViewById<ElementStepCounterView>(Resource.Id.StepCounter);
            _buttonBackground = FindViewById<View>(Resource.Id.ButtonBackground);
            _opaqueButtonBackground = FindViewById<View>(Resource.Id.OpaqueButtonBackground);
            _scrollingContent = FindViewById<FrameLayout>(Resource.Id.SnapshotFragmentView);
            _controllerView = FindViewById<ConstraintLayout>(Resource.Id.SnapshotControlView);
            _stepCounterContainer = FindViewById<View>(Resource.Id.StepCounterContainer);
        }

        /// <summary>
        /// Wires the view to its view model and host activity; run it once, because each call adds
        /// another FragmentOnAttach handler to the activity's fragment manager.
        /// </summary>
        public void SetUp(ISnapshotChildViewModel viewModel, ISnapshotFragmentAdapter fragmentAdapter, IBinder binder, IBindingBuilder bindingBuilder, AndroidX.AppCompat.App.AppCompatActivity activity)
        {
            _viewModel = viewModel;
            _fragmentAdapter = fragmentAdapter;
            _fragmentManager = activity.SupportFragmentManager;
            _window = activity.Window;

            var toolbar = FindViewById<Toolbar>(Resource.Id.ToolbarPensionSnapshot);
            // Installs this view's toolbar as the activity's action bar; the instance read back
            // here is what SetColors and the animation listener recolour later.
            activity.SetSupportActionBar(toolbar);
            _actionBar = activity.SupportActionBar;

            if (_actionBar != null)
            {
                _actionBar.Title = SnapshotStrings.Title;
            }

            // Each change of the step type runs UpdateViewForStep, which starts the fragment swap
            // that OnFragmentAttached completes.
            binder.BindPropertyToAction<ISnapshotChildViewModel, SnapshotStepType>(
                new PropertyToActionBindingDescription<ISnapshotChildViewModel, SnapshotStepType>()
                {
                    Action = UpdateViewForStep,
                    SourceObject = _viewModel,
                    SourcePropertyExpression = vm => vm.SnapshotStepType
                });

            bindingBuilder.Using<ElementStepCounterView, ISnapshotChildViewModel>()
                .Bind(_stepCounter)
                .To(_viewModel, x => x.StepCounterViewModel)
                .Apply();

            bindingBuilder.Using<Button, ISnapshotChildViewModel>()
                .Bind(_buttonNext)
                .To(_viewModel, x => x.NextAction)
                .Apply();

            bindingBuilder.Using<Button, ISnapshotChildViewModel>()
                .Bind(_buttonBack)
                .To(_viewModel, x => x.BackAction)
                .Apply();

            _buttonNext.Text = CommonStrings.Next;
            _buttonBack.Text = CommonStrings.Back;
            
            // The handler sits on the activity-wide fragment manager, so it is raised for any
            // fragment that manager attaches, not only the ones placed in this view.
            _fragmentManager.FragmentOnAttach += OnFragmentAttached;
        }
        
        private void UpdateViewForStep(SnapshotStepType snapshotStepType)
        {
            // Buttons stay unclickable from here until the colours are set on attach, or until a
            // colour animation ends. Post, which swaps in no fragment, does not turn them back on.
            SetButtonInteractionEnabled(false);
            
            if (snapshotStepType != SnapshotStepType.Post)
            {
                // The adapter supplies the fragment for the step; Replace removes whatever
                // fragment currently occupies the container.
                var fragment = _fragmentAdapter.GetFragment(snapshotStepType);

                // Commits even if the activity has already saved its state, where a plain Commit
                // would throw; the change may then be lost if that state is restored.
                _fragmentManager.BeginTransaction()
                    .Replace(Resource.Id.SnapshotFragmentView, fragment)
                    .CommitAllowingStateLoss();
            }
        }
        
        private void OnFragmentAttached(object sender, FragmentOnAttachEventArgs e)
        {
            // Only MvxFragment attachments update the screen; other fragments attached through the
            // same manager are ignored.
            if (e.P1 is MvxFragment)
            {
                // Reads SnapshotStepType from the view model at attach time rather than a captured
                // value, so the colours match the step that is current when the fragment attaches.
                SetColors(_viewModel.SnapshotStepType);
                
                var showNext = _viewModel.ShowNext;
                var showBack = _viewModel.ShowBack;

                // The counter becomes Invisible and keeps its layout space, whereas the buttons
                // and their backdrops become Gone and collapse.
                _stepCounter.Visibility = _viewModel.ShowStepCounter ? ViewStates.Visible : ViewStates.Invisible;
                _stepCounterContainer.Visibility = _viewModel.ShowStepCounter ? ViewStates.Visible : ViewStates.Invisible;
                _buttonBack.Visibility = showBack ? ViewStates.Visible : ViewStates.Gone;
                _buttonNext.Visibility = showNext ? ViewStates.Visible : ViewStates.Gone;
                _buttonBackground.Visibility = showNext || showBack ? ViewStates.Visible : ViewStates.Gone;
                _opaqueButtonBackground.Visibility = showNext || showBack ? ViewStates.Visible : ViewStates.Gone;
                
                // Example: at density 2 this is (int)(100 * 2.5) = 250 pixels of bottom padding;
                // with neither button shown the padding is 0.
                var padding = (int) (ScrollViewGradientPadding * (Resources.DisplayMetrics.Density + 0.5f));
                _scrollingContent.SetPadding(0, 0, 0, showNext || showBack ? padding : 0);
            }
        }

        /// <summary>
        /// Recolours the step counter container, action bar, status bar, controller area and button
        /// backdrops for the step, and decides when the buttons become clickable again.
        /// </summary>
        private void SetColors(SnapshotStepType snapshotStepType)
        {
           // Steps with no entry in ColorLookup, such as Post, leave colorScheme null and fall to
           // the else branch, which only re-enables the buttons.
           SnapshotColorSchemes.ColorLookup.TryGetValue(snapshotStepType, out var colorScheme);

            if (colorScheme != null)
            {
                // Item1 is the frame colour and Item2 the background colour, both colour resource
                // ids resolved against this view's context.
                var frameColor = new Color(ContextCompat.GetColor(Context, colorScheme.Item1));
                var backgroundColor = new Color(ContextCompat.GetColor(Context, colorScheme.Item2));
                
                // The first scheme applied is set at once and the buttons are re-enabled; later
                // schemes animate from the stored previous colours.
                if (_previousBackgroundColor == default)
                {
                    _controllerView.SetBackgroundColor(backgroundColor);
                    _stepCounterContainer.SetBackgroundColor(frameColor);
                    _actionBar.SetBackgroundDrawable(new ColorDrawable(frameColor));
                    _window.SetStatusBarColor(frameColor);

                    // Runs from the background colour at zero alpha at the top to the solid colour
                    // at the bottom; the solid strip below it is set on _opaqueButtonBackground.
                    var gradient = new GradientDrawable(GradientDrawable.Orientation.TopBottom,
                        new int[] {ColorUtils.SetAlphaComponent(backgroundColor, 0), backgroundColor});
    
                    _buttonBackground.Background = gradient;
                    _opaqueButtonBackground.SetBackgroundColor(backgroundColor);
                    SetButtonInteractionEnabled(true);
                }

                else
                {
                    // Animates a fraction from 0 to 1 while the listener blends each colour pair.
                    // When old and new colours match, as from Bulk to Collect (both blue), the
                    // full second still runs with the buttons disabled.
                    _animator = ValueAnimator.OfFloat(0f, 1f);
                    _animator.AddUpdateListener(
                        new SnapshotColorAnimatorUpdateListener(new List<View> { _controllerView, _opaqueButtonBackground }, 
                            new List<View> { _stepCounterContainer }, _buttonBackground, _actionBar, _window, 
                            _previousBackgroundColor, backgroundColor, _previousFrameColor, frameColor));
                    
                    _animator.SetDuration(ColourAnimationDurationMilliseconds);
                    // When animating, the end of the animation re-enables the buttons.
                    _animator.AnimationEnd += OnAnimationEnd;
                    _animator.Start();
                }
                
                // Stored after both branches, so the next step animates from these colours even if
                // this animation has not finished.
                _previousBackgroundColor = backgroundColor;
                _previousFrameColor = frameColor;
            }
            else
            {
                SetButtonInteractionEnabled(true);
            }
        }
        
        /// <summary>
        /// Toggles Clickable only; whether the buttons are shown is decided in OnFragmentAttached.
        /// </summary>
        private void SetButtonInteractionEnabled(bool buttonsEnabled)
        {
            _buttonNext.Clickable = buttonsEnabled;
            _buttonBack.Clickable = buttonsEnabled;
        }
        
        /// <summary>
        /// Re-enables the buttons, then detaches the handler and drops the animator so this
        /// animator cannot trigger it again.
        /// </summary>
        private void OnAnimationEnd(object sender, EventArgs e)
        {
            SetButtonInteractionEnabled(true);
            _animator.AnimationEnd -= OnAnimationEnd;
            _animator = null;
        }

        /// <summary>
        /// Passes null for both arguments to the view model's SetUp; the EventHandler signature
        /// lets it be attached directly to an event.
        /// </summary>
        public void OnReviewDifferentPensionTapped(object sender, EventArgs e) =>
            _viewModel.SetUp(null, null);
    }
}
