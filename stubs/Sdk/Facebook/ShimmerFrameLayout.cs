// Stand-in for Facebook.Shimmer's ShimmerFrameLayout (the Xamarin.Facebook.Shimmer binding is not served here):
// a frame whose shimmer is started and stopped; nothing is drawn, the frame only keeps whether it shimmers.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Facebook.Shimmer
{
    public class ShimmerFrameLayout : FrameLayout
    {
        public ShimmerFrameLayout(Context context) : base(context) { }
        public ShimmerFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ShimmerFrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool IsShimmerStarted { get; private set; }

        public void StartShimmer() => IsShimmerStarted = true;

        public void StopShimmer() => IsShimmerStarted = false;
    }
}
