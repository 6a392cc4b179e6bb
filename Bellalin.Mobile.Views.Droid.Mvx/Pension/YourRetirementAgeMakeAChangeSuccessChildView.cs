/*
 * Success screen section shown after a retirement age change. The constructor inflates the layout
 * and finds the image, three labels and the close action, and SetUp fills them from the view
 * model. Each label is set up as multi-clickable text with an empty set of link commands and
 * centred alignment, then given its text style.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using FrameLayout = Android.Widget.FrameLayout;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class YourRetirementAgeMakeAChangeSuccessChildView : FrameLayout
    {
        private readonly ImageView _imageView;
        private readonly TextView _headingTextView;
        private readonly TextView _emailConfirmationTextView;
        private readonly TextView _descriptionTextView;
        private readonly ElementActionView _closeButtonActionView;

        public YourRetirementAgeMakeAChangeSuccessChildView(Context context) : this(context, null)
        {
        }

        public YourRetirementAgeMakeAChangeSuccessChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public YourRetirementAgeMakeAChangeSuccessChildView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        /// <summary>
        /// All shorter constructors chain here; inflating first is required because the lookups
        /// search the inflated children.
        /// </summary>
        public YourRetirementAgeMakeAChangeSuccessChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.your_retirement_age_make_a_change_success_child_view, this);

            _imageView = FindViewById<ImageView>(Resource.Id.ImageYourRetirementAgeSuccessChildView);
            _headingTextView = FindViewById<TextView>(Resource.Id.LabelHeadingYourRetirementAgeSuccessChildView);
            _emailConfirmationTextView = FindViewById<TextView>(Resource.Id.LabelEmailConfirmationYourRetirementAgeSuccessChildView);
            _descriptionTextView = FindViewById<TextView>(Resource.Id.LabelDescriptionTextYourRetirementAgeSuccessChildView);
            _closeButtonActionView = FindViewById<ElementActionView>(Resource.Id.ButtonCloseYourRetirementAgeSuccessChildView);
        }

        public void SetUp(IYourRetirementAgeMakeAChangeSuccessChildViewModel childViewModel, IBinder binder)
        {
            _imageView.LoadImageData(childViewModel.HeaderImageData, Context, true);
            // One empty list of link commands is shared by all three labels, so none of them gets
            // clickable parts.
            var list = new List<KeyValuePair<string, Application.Support.Async.Command.IAsyncCommand>>();

            // The heading text comes from the string resource rather than the view model, and its
            // extra string list is empty.
            _headingTextView.SetUpMultiClickableTextView(ChangeRetirementAgeStrings.ChangeAgeSuccessTitleText, list, new List<string>(),
                Presentation.Elements.Alignment.Center);
            // Styles are applied after setup: the heading uses H2StandardHeading and the other two
            // labels use BodyBold.
            _headingTextView.SetStyle(Presentation.Elements.ElementTextStyle.H2StandardHeading);
            
            // Item1 of the tuple is the label text, and Item2 is passed as the only entry of the
            // string list; the description label below uses its tuple the same way.
            _emailConfirmationTextView.SetUpMultiClickableTextView(childViewModel.EmailConfirmationText.Value.Item1, list, 
                new List<string>() {childViewModel.EmailConfirmationText.Value.Item2}, Presentation.Elements.Alignment.Center);
            _emailConfirmationTextView.SetStyle(Presentation.Elements.ElementTextStyle.BodyBold);
            
            _descriptionTextView.SetUpMultiClickableTextView(childViewModel.DescriptionText.Value.Item1, list,
                new List<string>() { childViewModel.DescriptionText.Value.Item2 }, Presentation.Elements.Alignment.Center);
            _descriptionTextView.SetStyle(Presentation.Elements.ElementTextStyle.BodyBold);
            
            // The close button is driven entirely by its own view model, with no binding made
            // here.
            _closeButtonActionView.SetUp(childViewModel.CloseViewModel);
        }
    }
}
