/*
 * Numeric PIN field that hides its own text and draws five slots: a filled circle for each entered
 * character and a thin bar under each empty slot. Dip sizes are converted to pixels in Initialize
 * and again in SetSpacingDips, and OnDraw reads those cached values on every redraw.
 * ShowErrorState switches circles to InvalidDigitFillColor. One second later it clears the text
 * and restores the valid colour on the main looper.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Bellalin.Mobile.Presentation.Popup;

namespace Bellalin.Mobile.Presentation.Droid.Controls
{
    [Register("Bellalin.Mobile.Presentation.Droid.Controls.PinEntry")]
    public class PinEntry : global::Android.Widget.EditText
    {
        /// <summary>
        /// Picks the circle colour in OnDraw; it is false only during the window started by
        /// ShowErrorState.
        /// </summary>
        private bool _digitsAreValid = true;
        private int _spacingDips = DefaultSpacingDips;

        private const int DigitRadiusDips = 10;
        private const int RequiredPinLength = 5;
        private const int DefaultSpacingDips = 8;
        private const int DigitLineHeightDips = 1;

        private const float CircleCenterAdjuster = 0.5f;

        private const int ErrorStateDurationMillis = 1000;

        private float _pixelDigitRadius;
        private float _lineHeight;
        private float _spacing;
        /// <summary>
        /// Sum of the four gaps between the five slots, in pixels.
        /// </summary>
        private float _totalSpacing;

        public Color ValidDigitFillColor { get;set;}

        public Color InvalidDigitFillColor { get; set; }

        public Paint LinePaint { get; set; }

        #region Constructors
        public PinEntry(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public PinEntry(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public PinEntry(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }
        #endregion

        protected override void OnDraw(Canvas canvas)
        {
            var paint = new Paint(PaintFlags.AntiAlias | PaintFlags.FilterBitmap) { Color = _digitsAreValid ? ValidDigitFillColor : InvalidDigitFillColor };

            // Width left for each slot after the gaps. For example, at density 2 with 8 dip
            // spacing, _spacing is 16 and _totalSpacing is 64, so a 564 px canvas gives 100 px per
            // slot.
            var digitSegment = (canvas.Width - _totalSpacing) / RequiredPinLength;

            for (int i = 0; i < RequiredPinLength; i++)
            {
                // Only the first RequiredPinLength characters are drawn; anything beyond the fifth
                // has no slot.
                if (Text != null && Text.Length > i)
                {
                    // Centre x is the middle of slot i plus the gaps before it: with the numbers
                    // above, 50 for slot 0 and 166 for slot 1. Centre y equals the radius, so
                    // circles touch the top edge.
                    canvas.DrawCircle((i + CircleCenterAdjuster) * digitSegment + i * _spacing,
                        _pixelDigitRadius, _pixelDigitRadius, paint);
                }
                else
                {
                    // Each bar starts at i times slot width plus gap, so bars line up with the
                    // circle slots.
                    var left = (int)(i * (digitSegment + _spacing));
                    var top = (int)(canvas.Height - PaddingBottom / Resources.DisplayMetrics.Density - _lineHeight);
                    canvas.DrawRect(new Rect(left, top, 
                        left + (int)digitSegment, (int)(top + _lineHeight)), LinePaint);
                }
            }
        }

        #region Public Functions
        public void SetSpacingDips(int spacingDips)
        {
            _spacingDips = spacingDips;
            // Recomputes both spacing values so the redraw requested by Invalidate uses them.
            _spacing = _spacingDips * Resources.DisplayMetrics.Density;
            _totalSpacing = (RequiredPinLength - 1) * _spacing;
            Invalidate();
        }

        public void ShowErrorState()
        {
            _digitsAreValid = false;
            Invalidate();
            // The reset is posted to the main looper, so the text change and redraw run on the UI
            // thread after ErrorStateDurationMillis.
            new Handler(Looper.MainLooper).PostDelayed(() =>
            {
                Text = string.Empty;
                _digitsAreValid = true;
                Invalidate();
            }, ErrorStateDurationMillis);
        }
        #endregion

        private void Initialize()
        {
            //to avoid logging api mismatch alerts as it doesn't support autofill
            this.ImportantForAutofill = ImportantForAutofill.No;
            // The numeric password type brings up a number keyboard, and with zero text size, no
            // cursor and no background, only the shapes from OnDraw are visible.
            SetRawInputType(InputTypes.ClassNumber | InputTypes.NumberVariationPassword);
            SetCursorVisible(false);
            Background = null;

            TextSize = 0;

            _pixelDigitRadius = DigitRadiusDips * Resources.DisplayMetrics.Density;
            _lineHeight = DigitLineHeightDips * Resources.DisplayMetrics.Density;
            _spacing = _spacingDips * Resources.DisplayMetrics.Density;
            _totalSpacing = (RequiredPinLength - 1) * _spacing;

            LinePaint = new Paint
            {
                Color = Color.DarkGray
            };

            ValidDigitFillColor = Color.Black;
            InvalidDigitFillColor = Color.Red;
        }
    }
}
