/*
 * Draws a filled, anti-aliased circle whose color comes from the view's background. Every
 * constructor reads the background attribute, or uses transparent when there are no attributes,
 * into one shared Paint. At draw time a ColorDrawable background replaces that color. Draw does
 * not call the base method, so the background is never painted as a rectangle; its color is used
 * only for the circle.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Bellalin.Mobile.Presentation.Droid.Details
{
    public class CircleView : View
    {
        /// <summary>
        /// Subtracted from the radius so the circle's edge sits 2 pixels inside the canvas.
        /// </summary>
        private const int SafetyPadding = 2;

        private readonly Color _defaultColor = Color.Transparent;
        private Paint _drawPaint;

        public CircleView(Context context) : base(context)
        {
            Initialize(context, null);
        }

        public CircleView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context, attrs);
        }

        public CircleView(Context context, IAttributeSet attrs, int defStyleAttr) :
            base(context, attrs, defStyleAttr)
        {
            Initialize(context, attrs);
        }

        public CircleView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) :
            base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context, attrs);
        }

        public override void Draw(Canvas canvas)
        {
            if (Background is ColorDrawable colorDrawable)
            {
                _drawPaint.Color = new Color(colorDrawable.Color);
            }

            // Uses half the shorter side, centred in the top-left square: a 100x60 canvas gives
            // radius 30, centre (30,30) and a drawn radius of 28.
            int radius = Math.Min(canvas.Width, canvas.Height) / 2;
            canvas.DrawCircle(radius, radius, radius - SafetyPadding, _drawPaint);
        }

        private void Initialize(Context context, IAttributeSet attrs)
        {
            Color colorCode;
            if (attrs != null)
            {
                var typedArray = context.ObtainStyledAttributes(
                    attrs, new[] {Android.Resource.Attribute.Background});
                colorCode = typedArray.GetColor(0, _defaultColor);
            }
            else
            {
                colorCode = _defaultColor;
            }

            SetupPaint(colorCode);
        }

        private void SetupPaint(int color)
        {
            _drawPaint = new Paint
            {
                Color = new Color(color),
                AntiAlias = true,
            };
            _drawPaint.SetStyle(Paint.Style.Fill);
        }
    }
}
