/*
 * Shows a row of dots that mirrors a pager's current page, with one dot for each adapter item. The
 * selected dot is tinted with SelectedColor and the others with NotSelectedColor. Initialize
 * builds the dots from the adapter's count and subscribes to page changes. Each selection
 * recolours the old and new dot through SetIndex, then passes the position to an optional
 * callback. Items added to the adapter after Initialize get no dot.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ViewPager.Widget;
using AndroidX.ViewPager2.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;

namespace Bellalin.Mobile.Presentation.Droid.PageIndicator
{
    public class CirclePageIndicator : LinearLayoutCompat, ViewPager.IOnPageChangeListener
    {
        /// <summary>
        /// These are resource ids, resolved each time a dot is created or tinted, so they must be
        /// set before Initialize to affect the dots' size and first colours.
        /// </summary>
        public int SelectedColorResource { get; set; } = Resource.Color.BrandPrimary;
        public int NotSelectedColorResource { get; set; } = Resource.Color.PageIndicatorNotSelected;
        public int IndicatorDiameterResource { get; set; } = Resource.Dimension.PaddingExtraSmall;

        private IList<ImageView> _indicators = new List<ImageView>();
        /// <summary>
        /// Position of the currently tinted dot. SetIndex reads it before overwriting it, so it
        /// must always be a valid index into _indicators.
        /// </summary>
        private int _selectedIndex;
        
        /// <summary>
        /// Only the ViewPager overload stores this. The ViewPager2 overload hands its callback to
        /// PageSelectedCallback instead.
        /// </summary>
        private Action<int> _pageSelectedAction;

        public CirclePageIndicator(Context context) : this(context, null)
        {
        }

        public CirclePageIndicator(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public CirclePageIndicator(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
            defStyleAttr)
        {
            
        }

        private Color SelectedColor => Resources.GetCompatColor(SelectedColorResource);
        private Color NotSelectedColor => Resources.GetCompatColor(NotSelectedColorResource);
        private int IndicatorDiameter => Resources.GetDimensionPixelSize(IndicatorDiameterResource);

        public void OnPageScrollStateChanged(int state)
        {
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        public void OnPageSelected(int position)
        {
            SetIndex(position);
            _pageSelectedAction?.Invoke(position);
        }
        
        public void Initialize(ViewPager viewPager, Action<int> pageSelectedAction = null)
        {
	        _pageSelectedAction = pageSelectedAction;
            // The pager's adapter must already be set, because its count decides how many dots are
            // built.
            PrepareIndicators(viewPager.Adapter.Count);
            viewPager.AddOnPageChangeListener(this);
        }

        public void Initialize(ViewPager2 viewPager, Action<int> pageSelectedAction = null)
        {
            PrepareIndicators(viewPager.Adapter.ItemCount);
            // SetIndex is passed as the internal action, so ViewPager2 selections reach the same
            // recolouring path as ViewPager ones.
            viewPager.RegisterOnPageChangeCallback(new PageSelectedCallback(this.SetIndex, pageSelectedAction));
        }

        private void PrepareIndicators(int count)
        {
            // Dots from an earlier call are removed from the layout before the list is replaced.
            foreach (var oldIndicator in _indicators)
            {
                RemoveView(oldIndicator);
            }
            _indicators = new List<ImageView>();
            // The index is reset before SetIndex(0), so SetIndex does not read a position from the
            // old, larger list.
            _selectedIndex = 0;

            for (var i = 0; i < count; i++)
            {
                var indicator = CreateIndicator(i);
                _indicators.Add(indicator);
                AddView(indicator);
            }
            
            // This needs at least one item, since SetIndex reads the first dot.
            SetIndex(0);
        }

        private ImageView CreateIndicator(int index)
        {
            var imageView = new ImageView(Context);
            // Each dot is a square of the resolved diameter. If the diameter resolves to 8 px,
            // three dots take 3×8 + 2×8 = 40 px, because every dot after the first gets a left
            // margin of one diameter.
            var indicatorLayoutParams = new LayoutParams(IndicatorDiameter, IndicatorDiameter)
            {
                Gravity = GravityFlags.Center
            };

            if (index > 0)
            {
                indicatorLayoutParams.SetMargins(IndicatorDiameter, 0, 0, 0);
            }

            imageView.LayoutParameters = indicatorLayoutParams;
            imageView.SetImageResource(Resource.Drawable.page_indicator);
            imageView.SetScaleType(ImageView.ScaleType.FitCenter);
            // SrcIn tints only the opaque pixels of the page_indicator drawable, so the dot's
            // shape stays and its colour changes.
            imageView.SetColorFilter(NotSelectedColor, PorterDuff.Mode.SrcIn);
 
            return imageView;
        }

        private void SetIndex(int newIndex)
        {
	        // The old dot is cleared before the new one is tinted, so when both indices are equal
	        // the dot ends up selected. An index outside the list throws.
	        _indicators[_selectedIndex].SetColorFilter(NotSelectedColor, PorterDuff.Mode.SrcIn);
            _indicators[newIndex].SetColorFilter(SelectedColor, PorterDuff.Mode.SrcIn);
            _selectedIndex = newIndex;
        }
        
        private sealed class PageSelectedCallback : ViewPager2.OnPageChangeCallback
        {
            private readonly Action<int> _internalAction;
            private readonly Action<int> _externalAction;

            public PageSelectedCallback(Action<int> internalAction, Action<int> externalAction = null)
            {
                _internalAction = internalAction;
                _externalAction = externalAction;
            }

            public override void OnPageSelected(int position)
            {
                base.OnPageSelected(position);
                // The dots are updated before the external callback sees the position.
                _internalAction(position);
                _externalAction?.Invoke(position);
            }
        }
    }
}
