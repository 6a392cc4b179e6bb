using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Presentation.Models.Animation;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Presentation.Droid.Animations
{
    /// <summary>
    /// Plays an animation given as Lottie json: its frames run from "ip" to "op" at "fr" frames a
    /// second. Each run that completes raises AnimationCompletionEvent with the section played; a
    /// repeating run never completes. With no json there is nothing to play, so a single run
    /// completes at once.
    /// </summary>
    [Register("Bellalin.Mobile.Presentation.Droid.Animations.AnimationView")]
    public class AnimationView : FrameLayout
    {
        private const string WholeAnimationKey = "animation";
        private const float DefaultFrameRate = 30f;

        private AnimationSection _section = new AnimationSection(WholeAnimationKey, 0, 0);
        private float _frameRate = DefaultFrameRate;
        private int _run;

        public event EventHandler<AnimationSection> AnimationCompletionEvent;

        public AnimationView(Context context) : this(context, null)
        {
        }

        public AnimationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AnimationView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Reads the frame range of the animation; json that is not an animation throws
        /// AnimationViewException. Stops any run in progress.
        /// </summary>
        public void Initalize(string animationJson)
        {
            Stop();

            if (string.IsNullOrEmpty(animationJson))
            {
                _section = new AnimationSection(WholeAnimationKey, 0, 0);
                return;
            }

            try
            {
                var animation = JObject.Parse(animationJson);
                var startFrame = (int)(animation.Value<float?>("ip") ?? 0);
                var endFrame = (int)(animation.Value<float?>("op") ?? startFrame);
                var frameRate = animation.Value<float?>("fr") ?? DefaultFrameRate;

                _section = new AnimationSection(WholeAnimationKey, startFrame, Math.Max(startFrame, endFrame));
                _frameRate = frameRate > 0 ? frameRate : DefaultFrameRate;
            }
            catch (Exception exception)
            {
                throw new AnimationViewException("The animation json could not be read.", exception);
            }
        }

        public void Start(bool repeat)
        {
            var run = ++_run;

            if (repeat)
            {
                return;
            }

            var durationMillis = (long)((_section.EndFrame - _section.StartFrame) * 1000 / _frameRate);
            PostDelayed(() => Complete(run), durationMillis);
        }

        public void Stop()
        {
            _run++;
        }

        private void Complete(int run)
        {
            // A later Start or Stop makes this run stale, so it no longer reports.
            if (run != _run)
            {
                return;
            }

            AnimationCompletionEvent?.Invoke(this, _section);
        }
    }
}
