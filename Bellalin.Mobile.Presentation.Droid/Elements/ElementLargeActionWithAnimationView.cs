/*
 * Shows a large tappable action with a title, a description and an animation. The constructor
 * inflates the layout and finds the child views. SetUp then binds a view model and starts its
 * animation. Only when the view model has a command does the container become tappable, and a tap
 * runs that command with the view model's data context.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementLargeActionWithAnimationView : FrameLayout
    {
        private ElementLargeActionWithAnimationViewModel _viewModel;

        private readonly ConstraintLayout _containerLayout;
        private readonly TextView _labelLargeActionTitle;
        private readonly TextView _labelLargeActionDescription;
        private readonly ElementAnimation _elementAnimation;
        
        public ElementLargeActionWithAnimationView(Context context) : this(context, null) { }

        public ElementLargeActionWithAnimationView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        /// <summary>
        /// The two shorter constructors chain here, so inflation happens once per instance and the
        /// readonly view fields get set.
        /// </summary>
        public ElementLargeActionWithAnimationView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Inflate(context, Resource.Layout.element_large_action_with_animation_view, this);

            _containerLayout = FindViewById<ConstraintLayout>(Resource.Id.ContainerLayout);

            _elementAnimation = FindViewById<ElementAnimation>(Resource.Id.ElementAnimation);
            _labelLargeActionTitle = FindViewById<TextView>(Resource.Id.LabelLargeActionTitle);
            _labelLargeActionDescription = FindViewById<TextView>(Resource.Id.LabelLargeActionDescription);
        }

        public void SetUp(ElementLargeActionWithAnimationViewModel viewModel)
        {
            _viewModel = viewModel;
            // The animation is set up and started again on every SetUp call.
            _elementAnimation.Setup(viewModel.AnimationViewModel);
            _elementAnimation.Start();

            _labelLargeActionTitle.Text = _viewModel.Title;
            _labelLargeActionDescription.Text = _viewModel.Detail;

            // The handler is removed first so repeated SetUp calls never stack handlers. It is
            // added back only when a command exists, so rebinding to a view model without one
            // leaves taps doing nothing.
            _containerLayout.Click -= ContainerLayout_OnClick;
            
            if (viewModel.Command != null) _containerLayout.Click += ContainerLayout_OnClick;
            
            // The data context serves both as accessibility text and as the command parameter.
            _containerLayout.ContentDescription = viewModel.DataContext;
        }

        /// <summary>
        /// A command of any type other than NonMvvmCrossAsyncCommand makes the cast yield null, so
        /// the tap does nothing. The task is not awaited.
        /// </summary>
        private void ContainerLayout_OnClick(object sender, EventArgs e)
        {
            (_viewModel.Command as NonMvvmCrossAsyncCommand)?.ExecuteAsync(_viewModel.DataContext).ConfigureAwait(false);
        }
    }
}
