/*
 * Extended floating action button that can draw a small error-coloured dot as a badge on its
 * top-right edge. The dot's centre is worked out again on each size change and drawn after the
 * button itself. Setting ShowBadge invalidates the view, so the change shows at once.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Google.Android.Material.FloatingActionButton;
using Bellalin.Mobile.Presentation.Droid.Extensions;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementFloatingActionButton : ExtendedFloatingActionButton
    {
        private bool _showBadge;
        public bool ShowBadge
        {
            get => _showBadge;
            set
            {
                _showBadge = value;
                Invalidate();
            }
        }

        public ElementFloatingActionButton(Context context) : this(context, null)
        {
        }

        public ElementFloatingActionButton(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        /// <summary>
        /// Badge centre in view pixels; it stays (0,0) until OnSizeChanged first runs.
        /// </summary>
        private readonly PointF _badgeMid = new PointF();
        public ElementFloatingActionButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context,
            attrs, defStyleAttr)
        {
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            if (ShowBadge)
            {
                // draw badge
                var paint = new Paint(PaintFlags.AntiAlias)
                {
                    Color = new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.StatusError)),
                };
                // A 7 dp circle, drawn after base.OnDraw so it sits on top of the button's
                // content.
                canvas.DrawCircle(_badgeMid.X, _badgeMid.Y, Resources.ConvertDpToPx(7), paint);
            }
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            // Puts the centre on the 45° point of the largest circle that fits, measured from the
            // top-right corner. For w = h = 112: the radius is 56 and both offsets are about 39.6,
            // so X = 112 − 16.4 = 95.6 and Y = 16.4.
            float radius = System.Math.Min(w, h) / 2f;
            double angle = 45 * System.Math.PI / 180;
            float offsetX = radius * (float)System.Math.Cos(angle);
            float offsetY = radius * (float)System.Math.Sin(angle);

            _badgeMid.X = w - (radius - offsetX);
            _badgeMid.Y = radius - offsetY;
        }

    }
}
