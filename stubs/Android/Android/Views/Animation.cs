// Stand-in for Mono.Android's Android.Views.Animations: Animation (no frames here: starting one applies its
// last frame at once, on the UI thread, and raises its start/end), Transformation, the interpolators and
// AnimationUtils.LoadAnimation.
using System;
using Android.Content;
using Android.Hosting;
using Android.Runtime;

namespace Android.Views.Animations
{
    public class Transformation : Java.Lang.Object
    {
        public float Alpha { get; set; } = 1f;
    }

    public enum Dimension { Absolute = 0, RelativeToParent = 2 }

    public class Animation : Java.Lang.Object
    {
        public Animation() { }
        public Animation(Context context, Android.Util.IAttributeSet attrs) { }
        protected Animation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public long Duration { get; set; }
        public long StartOffset { get; set; }
        public bool FillAfter { get; set; }
        public IInterpolator Interpolator { get; set; }
        public bool HasStarted { get; private set; }
        public bool HasEnded { get; private set; }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        IAnimationListener listener;

        public void SetAnimationListener(IAnimationListener l) => listener = l;
        public void SetInterpolator(IInterpolator i) => Interpolator = i;
        /// <summary>
        /// The interpolator resource is ignored, unlike Android, which loads it and sets it.
        /// </summary>
        public void SetInterpolator(Context context, int resID) { }
        public void Start() => HasStarted = true;
        public void StartNow() => HasStarted = true;
        /// <summary>
        /// This only marks the end: no listener or AnimationEnd handler is told, unlike Android,
        /// which reports the end when a started animation is cancelled.
        /// </summary>
        public void Cancel() => HasEnded = true;
        public void Reset() { HasStarted = false; HasEnded = false; }

        public virtual bool WillChangeBounds() => true;
        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t) { }
        public virtual void Initialize(int width, int height, int parentWidth, int parentHeight) { }

        internal void RunOn(View view)
        {
            AndroidHost.Post(() =>
            {
                HasStarted = true;
                listener?.OnAnimationStart(this);
                ApplyTransformation(1f, new Transformation());
                HasEnded = true;
                listener?.OnAnimationEnd(this);
                AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
                if (view.Animation == this) view.Animation = null;
            });
        }

        public interface IAnimationListener : IJavaObject, IDisposable
        {
            void OnAnimationEnd(Animation animation);
            void OnAnimationRepeat(Animation animation);
            void OnAnimationStart(Animation animation);
        }

        public class AnimationEndEventArgs : EventArgs { public AnimationEndEventArgs(Animation a) { Animation = a; } public Animation Animation { get; } }
    }

    public class TranslateAnimation : Animation
    {
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
        public TranslateAnimation(Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue) { }
    }

    public class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha) { }
    }

    public static class AnimationUtils
    {
        /// <summary>
        /// Any id gives a do-nothing alpha animation, unlike Android, which loads the animation
        /// resource and throws for an unknown id.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) => new AlphaAnimation(1f, 1f);
    }

    public interface IInterpolator : Android.Animation.ITimeInterpolator { }

    public class BaseInterpolator : Java.Lang.Object, IInterpolator
    {
    }

    public class AccelerateDecelerateInterpolator : BaseInterpolator
    {
    }

    public class DecelerateInterpolator : BaseInterpolator
    {
        public DecelerateInterpolator() { }
        public DecelerateInterpolator(float factor) { }
    }
}
