// Stand-in for Syncfusion.Android.ProgressBar's SfCircularProgressBar (Syncfusion packages are not served here):
// a view that keeps its progress, angles, radii and colours; nothing is drawn.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Syncfusion.Android.ProgressBar
{
    public class SfCircularProgressBar : FrameLayout
    {
        public SfCircularProgressBar(Context context) : base(context) { }
        public SfCircularProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SfCircularProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public double Progress { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; } = 360;
        public double IndicatorInnerRadius { get; set; }
        public double IndicatorOuterRadius { get; set; }
        public double TrackInnerRadius { get; set; }
        public double TrackOuterRadius { get; set; }
        public Color TrackColor { get; set; }
        public Color ProgressColor { get; set; }
        public bool ShowProgressValue { get; set; } = true;
    }
}
