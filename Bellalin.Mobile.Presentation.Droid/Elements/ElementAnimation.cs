/*
 * Wraps an AnimationView. Setup stores the repeat flag and loads the animation JSON through a
 * resource loader taken from the app container. Start plays the animation and passes the view's
 * completion event on as AnimationFinished. Setup must run before Start.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Droid.Animations;
using Bellalin.Mobile.Presentation.Models.Animation;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementAnimation : FrameLayout
    {
        public event EventHandler AnimationFinished;
        
        private bool _repeatAnimation;

        private readonly AnimationView _animationView;
        
        public ElementAnimation(Context context) : this(context, null)
        {
        }

        public ElementAnimation(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementAnimation(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ElementAnimation(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_animation, this);
            _animationView = FindViewById<AnimationView>(Resource.Id.AnimationView);
        }

        public void Setup(ElementAnimationViewModel viewModel)
        {
            _repeatAnimation = viewModel.RepeatAnimation;
            // The loader is resolved from the shared container on every Setup call.
            var resourceLoader = AppContainerProxy.Instance.GetInstance<IResourceLoader>();
            _animationView.Initalize(resourceLoader.GetEmbeddedTextResource(viewModel.AnimationJson));
        }
        
        public void Start()
        {
            // Removing the handler before adding it keeps exactly one subscription when Start is
            // called more than once, so AnimationFinished fires once per completion.
            _animationView.AnimationCompletionEvent -= AnimationViewOnAnimationEnd;
            _animationView.AnimationCompletionEvent += AnimationViewOnAnimationEnd;
            _animationView.Start(_repeatAnimation);
        }

        private void AnimationViewOnAnimationEnd(object sender, AnimationSection e)
        {
            // Passes on the inner view as sender with null event args, so handlers must not read
            // the args.
            AnimationFinished?.Invoke(sender, null);
        }
    }
}
