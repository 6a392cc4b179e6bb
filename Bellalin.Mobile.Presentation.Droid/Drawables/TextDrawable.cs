/*
 * Draws one string centred in the drawable's bounds with a single TextPaint built in the
 * constructor. The intrinsic size is fixed at construction from the measured text width and the
 * font's line spacing. Alpha and colour filter changes go to that paint and show on the next Draw,
 * and Opacity reports whatever SetOpacity last stored.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;

namespace Bellalin.Mobile.Presentation.Droid.Drawables
{
    public class TextDrawable : Drawable
    {
        private readonly string _text;
        private readonly TextPaint _textPaint;
        private int _opacity;

        public override int IntrinsicWidth { get; }

        public override int IntrinsicHeight { get; }

        public override int Opacity => _opacity;

        public TextDrawable(string text, float textSize, Typeface font, Color textColor)
        {
            _text = text;
            _textPaint = new TextPaint
            {
                Color = textColor, 
                TextSize = textSize, 
                TextAlign = Paint.Align.Center,
                AntiAlias = true
            };

            _textPaint.SetTypeface(font);
            _textPaint.SetStyle(Paint.Style.FillAndStroke);

            // Adding 0.5 before the cast rounds the width to the nearest pixel, so 40.6 becomes
            // 41.
            IntrinsicWidth = (int)(_textPaint.MeasureText(text, 0, text.Length) + 0.5);
            IntrinsicHeight = _textPaint.GetFontMetricsInt(null);
        }

        public override void Draw(Canvas canvas)
        {
            var xPosition = Bounds.CenterX();
            // Ascent is negative, so the sum is usually negative and subtracting it moves the
            // baseline below the centre. For example, ascent -20 and descent 5 give -15 / 2.5 =
            // -6, so y is the centre plus 6.
            var yPosition = Bounds.CenterY() - (_textPaint.Descent() + _textPaint.Ascent()) / 2.5f;
            canvas.DrawText(_text, 0, _text.Length, xPosition, yPosition, _textPaint);
        }

        public override void SetAlpha(int alpha)
        {
            _textPaint.Alpha = alpha;
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
            _textPaint.SetColorFilter(colorFilter);
        }

        public void SetOpacity(int opacity)
        {
            _opacity = opacity;
        }
    }
}
