/*
 * Builds the circular background and the elevation once, in the three-argument constructor that
 * both shorter constructors chain to, and sets no colour on the circle.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;

namespace Bellalin.Mobile.Presentation.Droid.Icon
{
    /// <summary>
    /// A ConstraintLayout drawn on a circle, raised above its parent so that the circle casts its
    /// shadow.
    /// </summary>
    [Register("Bellalin.Mobile.Presentation.Droid.Icon.ElevatedCircularBackgroundConstraintLayout")]
    public class ElevatedCircularBackgroundConstraintLayout : ConstraintLayout
    {
        /// <summary>
        /// In dp; the constructor converts it to pixels through the view's resources, because
        /// Elevation is measured in pixels.
        /// </summary>
        private const int ElevationDp = 4;

        public ElevatedCircularBackgroundConstraintLayout(Context context) : this(context, null)
        {
        }

        public ElevatedCircularBackgroundConstraintLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElevatedCircularBackgroundConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            var circle = new GradientDrawable();
            // An oval fills the view's bounds, so it is a true circle only when the view is
            // square.
            circle.SetShape(ShapeType.Oval);
            Background = circle;

            // The shadow follows the outline of the circular background.
            OutlineProvider = ViewOutlineProvider.Background;
            Elevation = Resources.ConvertDpToPx(ElevationDp);
        }

        /// <summary>
        /// Sets neither the circle nor the elevation, so a view built this way has no shadow.
        /// </summary>
        protected ElevatedCircularBackgroundConstraintLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
