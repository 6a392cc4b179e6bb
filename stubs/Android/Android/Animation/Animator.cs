// Stand-in for Mono.Android's Android.Animation: value and object animators that run to their end value at
// once on the UI thread (nothing is drawn here), raising update, start and end callbacks; LayoutTransition.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Hosting;
using Android.Runtime;

namespace Android.Animation
{
    public interface ITimeInterpolator : IJavaObject, IDisposable
    {
    }

    public abstract class Animator : Java.Lang.Object
    {
        protected Animator() { }
        protected Animator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        readonly List<IAnimatorListener> listeners = new List<IAnimatorListener>();
        public event EventHandler AnimationEnd;

        /// <summary>
        /// The stub stores StartDelay but Start never waits on it. Android holds the animation for
        /// that long before it starts.
        /// </summary>
        public virtual long StartDelay { get; set; }
        public abstract long Duration { get; }
        public bool IsRunning { get; protected set; }
        public bool IsStarted { get; protected set; }
        public void RemoveAllListeners() => listeners.Clear();

        public virtual void Start()
        {
            IsStarted = true;
            AndroidHost.Post(() =>
            {
                IsRunning = true;
                foreach (var l in listeners.ToArray()) l.OnAnimationStart(this);
                RunToEnd();
                IsRunning = false;
                foreach (var l in listeners.ToArray()) l.OnAnimationEnd(this);
                AnimationEnd?.Invoke(this, EventArgs.Empty);
            });
        }

        protected virtual void RunToEnd() { }

        /// <summary>
        /// Only cancel listeners are told here, while Android follows OnAnimationCancel with
        /// OnAnimationEnd. Start runs a whole animation inside one posted call, so IsRunning is
        /// already false for any Cancel made from outside a listener.
        /// </summary>
        public virtual void Cancel()
        {
            if (!IsRunning) return;
            foreach (var l in listeners.ToArray()) l.OnAnimationCancel(this);
        }

        /// <summary>
        /// End does nothing in this stub. In Android it jumps to the end value and calls the end
        /// listeners.
        /// </summary>
        public virtual void End() { }

        public interface IAnimatorListener : IJavaObject, IDisposable
        {
            void OnAnimationCancel(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationRepeat(Animator animation);
            void OnAnimationStart(Animator animation);
        }
    }

    public class ValueAnimator : Animator
    {
        readonly List<IAnimatorUpdateListener> updateListeners = new List<IAnimatorUpdateListener>();
        protected object[] values;
        long duration = 300;
        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public ValueAnimator() { }
        protected ValueAnimator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static ValueAnimator OfInt(params int[] values) => new ValueAnimator { values = Box(values) };
        public static ValueAnimator OfFloat(params float[] values) => new ValueAnimator { values = Box(values) };
        protected static object[] Box<T>(T[] v) { var r = new object[v.Length]; for (int i = 0; i < v.Length; i++) r[i] = v[i]; return r; }

        public override long Duration => duration;
        public ValueAnimator SetDuration(long value) { duration = value; return this; }
        /// <summary>
        /// The interpolator is kept but never applied, because only the end value is set. Android
        /// uses it to shape each frame's fraction.
        /// </summary>
        public ITimeInterpolator Interpolator { get; set; }
        public void SetInterpolator(ITimeInterpolator value) => Interpolator = value;
        public float AnimatedFraction { get; private set; }
        public Java.Lang.Object AnimatedValue { get; private set; }
        public void AddUpdateListener(IAnimatorUpdateListener l) => updateListeners.Add(l);

        protected override void RunToEnd()
        {
            AnimatedFraction = 1f;
            var last = values != null && values.Length > 0 ? values[values.Length - 1] : null;
            AnimatedValue = last is int i ? new Java.Lang.Integer(i) : last is float f ? new Java.Lang.Float(f) : null;
            ApplyValue(last);
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
            foreach (var l in updateListeners.ToArray()) l.OnAnimationUpdate(this);
        }

        protected virtual void ApplyValue(object value) { }

        public interface IAnimatorUpdateListener : IJavaObject, IDisposable
        {
            void OnAnimationUpdate(ValueAnimator animation);
        }

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation) { Animation = animation; }
            public ValueAnimator Animation { get; }
        }
    }

    public sealed class ObjectAnimator : ValueAnimator
    {
        Java.Lang.Object target;
        string propertyName;

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) => new ObjectAnimator { target = target, propertyName = propertyName, values = Box(values) };
        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) => new ObjectAnimator { target = target, propertyName = propertyName, values = Box(values) };
        public static ObjectAnimator OfFloat(Java.Lang.Object target, Android.Util.Property property, params float[] values) => new ObjectAnimator { target = target, propertyName = property.Name, values = Box(values) };
        public new ObjectAnimator SetDuration(long value) { base.SetDuration(value); return this; }
        public string PropertyName { get => propertyName; set => propertyName = value; }

        /// <summary>Sets the named property of the target (the C# property of that name, any case) to the end value.</summary>
        protected override void ApplyValue(object value)
        {
            if (target == null || propertyName == null || value == null) return;
            var prop = target.GetType().GetProperty(char.ToUpperInvariant(propertyName[0]) + propertyName.Substring(1), BindingFlags.Public | BindingFlags.Instance);
            if (prop == null || !prop.CanWrite) return;
            prop.SetValue(target, Convert.ChangeType(value, prop.PropertyType));
        }
    }

    public sealed class AnimatorSet : Animator
    {
        readonly List<Animator> items = new List<Animator>();
        /// <summary>
        /// Android leaves an AnimatorSet's duration unset (-1) until SetDuration is called. This
        /// stub reports 300.
        /// </summary>
        long duration = 300;
        public override long Duration => duration;
        public AnimatorSet SetDuration(long value) { duration = value; return this; }
        public override void Start() { foreach (var a in items) a.Start(); base.Start(); }
    }

    public class StateListAnimator : Java.Lang.Object
    {
        /// <summary>
        /// AddState records nothing here. Android runs the given animator when the view's state
        /// matches the specs.
        /// </summary>
        public void AddState(int[] specs, Animator animator) { }
    }

    public enum LayoutTransitionType { Appearing = 2, Disappearing = 3, Changing = 4, ChangingAppearing = 0 }

    public class LayoutTransition : Java.Lang.Object
    {
        public const int Changing = 4;
        /// <summary>
        /// These methods do nothing in this stub, so layout changes are never animated as they are
        /// in Android.
        /// </summary>
        public void EnableTransitionType(int transitionType) { }
        public void EnableTransitionType(LayoutTransitionType transitionType) { }
        public void SetDuration(long duration) { }
    }
}
