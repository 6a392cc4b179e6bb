/*
 * Shows opening hours as two labels, one listing days and one listing times, filled from the view
 * model's day/time pairs. SetUp takes each pair's key and value, joins each side with new lines,
 * and gives each label a font chosen by a fixed order of precedence. Margins act on the enclosing
 * linear layout. SetTextColors sets a color on each label from a color ID, and 0 skips that label.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;
using System;
using Bellalin.Mobile.Application.Support.Extensions;
using System.Linq;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementOpenHoursView : FrameLayout
    {
        /// <summary>
        /// Used when neither the caller's font nor a view model style is given.
        /// </summary>
        private const FontStyle DefaultLabelFontStyle = FontStyle.Body;
        private LinearLayout _layoutOpenHours;
        private TextView _labelOpenDaysView;
        private TextView _labelOpenHoursView;

        public ElementOpenHoursView(Context context) : base(context)
        {
            Initialize(context);
        }

        public ElementOpenHoursView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        [Obsolete("Please use SetUp method that doesn't require context.")]
        public void SetUp(Context context, ElementOpenHoursViewModel elementOpenHoursViewModel)
        {
            // The context argument is ignored.
            SetUp(elementOpenHoursViewModel);
        }

        public void SetUp(
            ElementOpenHoursViewModel elementOpenHoursViewModel,
            FontStyle? openDaysFontStyle = default,
            FontStyle? openHoursFontStyle = default)
        {
            // With no pairs, SetUp returns early and leaves both labels as they were.
            if (elementOpenHoursViewModel.DatesWithTimes == null)
            {
                return;
            }

            // Keys and values are read from the same pairs in the same order, so line n of the
            // days label matches line n of the hours label. For example, pairs (Mon–Fri, 9–17) and
            // (Sat, 10–14) give the days label Mon–Fri and Sat on two lines, and the hours label
            // 9–17 and 10–14.
            var dates = elementOpenHoursViewModel.DatesWithTimes
                .Select(x => x.Key)
                .ToList()
                .JoinItemsWithSeparator(Environment.NewLine);
            var times = elementOpenHoursViewModel.DatesWithTimes
                .Select(x => x.Value)
                .ToList()
                .JoinItemsWithSeparator(Environment.NewLine);

            SetLabelTextAndStyle(_labelOpenDaysView, dates, openDaysFontStyle, elementOpenHoursViewModel.DaysStyle);
            SetLabelTextAndStyle(_labelOpenHoursView, times, openHoursFontStyle, elementOpenHoursViewModel.HoursStyle);
        }

        public void SetMargins(ElementMargins margins)
        {
            // This is a direct cast, so it throws unless the layout's params are margin params.
            var layoutParams = (ViewGroup.MarginLayoutParams)_layoutOpenHours.LayoutParameters;

            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();

            _layoutOpenHours.LayoutParameters = layoutParams;
        }

        public void SetTextColors(int labelOpenDaysColor, int labelOpenHoursColor)
        {
            SetTextColor(_labelOpenDaysView, labelOpenDaysColor);
            SetTextColor(_labelOpenHoursView, labelOpenHoursColor);
        }

        private void Initialize(Context context)
        {
            Inflate(context, Resource.Layout.element_open_hours, this);

            _layoutOpenHours = FindViewById<LinearLayout>(Resource.Id.LayoutElementOpenHours);
            _labelOpenHoursView = FindViewById<TextView>(Resource.Id.LabelElementOpenHours);
            _labelOpenDaysView = FindViewById<TextView>(Resource.Id.LabelElementOpenDays);
        }

        private void SetTextColor(TextView textView, int color)
        {
            // A value of 0 leaves the label's current color. Any other value is resolved through
            // the application context's resources with a null theme.
            if (color != 0)
            {
                textView.SetTextColor(Android.App.Application.Context.Resources.GetCompatColor(color, null));
            }
        }

        private void SetLabelTextAndStyle(
            TextView label,
            string text,
            FontStyle? viewStyle = default,
            ElementTextStyle? viewModelStyle = default)
        {
            // The caller's explicit FontStyle wins, then the view model's ElementTextStyle, then
            // the Body default.
            if (viewStyle != null)
            {
                label.SetTextAndFont(text, viewStyle.Value);
            }
            else if (viewModelStyle != null)
            {
                // On the view model style path, text and style are set separately rather than
                // through SetTextAndFont.
                label.Text = text;
                label.SetStyle(viewModelStyle.Value);
            }
            else
            {
                label.SetTextAndFont(text, DefaultLabelFontStyle);
            }
        }
    }
}
