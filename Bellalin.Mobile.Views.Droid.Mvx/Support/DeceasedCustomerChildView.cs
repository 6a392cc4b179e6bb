/*
 * Vertical, centred compound view for the deceased-customer support screen. Construction inflates
 * its layout into itself and caches the child views. `SetUp` must be called afterwards: it loads
 * the image and sets the fixed title and footer strings. It then binds the subtitle links, opening
 * hours and call-to-action children to the matching view-model properties through the supplied
 * binding builder.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Support;
using Bellalin.Mobile.ViewModels.Resources.Support;

namespace Bellalin.Mobile.Views.Droid.Mvx.Support
{
    public class DeceasedCustomerChildView : LinearLayout
    {
        private readonly ImageView _imageContactUs;
        private readonly TextView _labelTitle;
        private readonly ElementLinksView _linkSubtitle;
        private readonly ElementOpenHoursView _elementOpenHours;
        private readonly ElementActionView _buttonContactUs;
        private readonly TextView _labelFooter;

        /// <summary>
        /// Every shorter constructor forwards with null attributes and zero style values, so
        /// inflation and lookup run once, in the four-argument constructor.
        /// </summary>
        public DeceasedCustomerChildView(Context context)
            : this(context, null)
        {
        }

        public DeceasedCustomerChildView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public DeceasedCustomerChildView(Context context, IAttributeSet attrs, Int32 defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        public DeceasedCustomerChildView(Context context, IAttributeSet attrs, Int32 defStyleAttr, Int32 defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Orientation = Orientation.Vertical;
            SetGravity(GravityFlags.CenterHorizontal);

            // Passing `this` as root attaches the inflated layout under this view. That is why the
            // `FindViewById` calls below, made on this view, find the children.
            Inflate(context, Resource.Layout.deceased_customer_child_view, this);

            _imageContactUs     = FindViewById<ImageView>(Resource.Id.ImageContactUs);
            _labelTitle         = FindViewById<TextView>(Resource.Id.LabelTitle);
            _linkSubtitle       = FindViewById<ElementLinksView>(Resource.Id.LinkSubtitle);
            _elementOpenHours   = FindViewById<ElementOpenHoursView>(Resource.Id.SupportTimes);
            _buttonContactUs    = FindViewById<ElementActionView>(Resource.Id.ButtonCallUs);
            _labelFooter        = FindViewById<TextView>(Resource.Id.LabelFooter);
            
            // Margins on the opening-hours element are removed.
            _elementOpenHours.SetMargins(ElementMargins.None());
        }

        /// <summary>
        /// The title and footer come from static strings, not the view model. Only the three bound
        /// children follow changes on the view model, through bindings that `bindingBuilder`
        /// applies.
        /// </summary>
        public void SetUp(IDeceasedCustomerChildViewModel viewModel, IBindingBuilder bindingBuilder)
        {
            _imageContactUs.LoadImageData(viewModel.Image, Context, true);
            _labelTitle.Text = DeceasedCustomerStrings.Title;

            bindingBuilder.Using<ElementLinksView, IDeceasedCustomerChildViewModel>()
                          .Bind(_linkSubtitle)
                          .To(viewModel, x => x.SubtitleViewModel)
                          .Apply();
            bindingBuilder.Using<ElementOpenHoursView, IDeceasedCustomerChildViewModel>()
                          .Bind(_elementOpenHours)
                          .To(viewModel, x => x.SupportTimes)
                          .Apply();
            bindingBuilder.Using<ElementActionView, IDeceasedCustomerChildViewModel>()
                          .Bind(_buttonContactUs)
                          .To(viewModel, x => x.CallUsCta)
                          .Apply();

            _labelFooter.Text = DeceasedCustomerStrings.Footer;
        }
    }
}
