/*
 * Builds the call-to-action row for a details element. SetUp picks a button layout and icon from
 * the view model's DetailStyleType, inflates it, styles the button and wires its click to the view
 * model's command. SetMargins then adjusts the inflated child's layout params. Both methods share
 * _actionView, so SetMargins works only after SetUp has run. The PDF style takes its own path and
 * inflates an underlined text link instead of a button.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Details
{
    public class ElementDetailsActionView : FrameLayout
    {
        /// <summary>
        /// Drawable resource names, resolved at run time by TryGetDrawableByName and drawn at the
        /// right edge of the button.
        /// </summary>
        private const string ButtonDetailActionIcon = "arrow_right";
        private const string ButtonCallActionIcon = "call_action";
        private const string ButtonFactSheetIcon = "factsheet_action";

        /// <summary>
        /// The one child inflated by the latest SetUp. A repeat SetUp removes it, and SetMargins
        /// edits its params.
        /// </summary>
        private View _actionView;

        public ElementDetailsActionView(Context context)
            : this(context, null)
        {
        }

        public ElementDetailsActionView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public ElementDetailsActionView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        /// <summary>
        /// Every constructor funnels into this base call and does no other work, so the view stays
        /// empty until SetUp runs.
        /// </summary>
        public ElementDetailsActionView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        /// <summary>
        /// Any view added earlier is removed first, so calling again does not stack buttons. PDF
        /// returns early with its own layout.
        /// </summary>
        public void SetUp(ElementDetailsActionViewModel elementActionViewModel)
        {
            if (_actionView != null)
            {
                RemoveView(_actionView);
            }

            if (elementActionViewModel.DetailStyleType == DetailsActionStyleType.PDF)
            {
                SetUpPdfButton(elementActionViewModel);

                return;
            }

            int actionLayout;
            string actionIcon;

            // Maps the style to a layout and an icon. Any style not listed falls back to the
            // Details layout and the arrow icon.
            switch (elementActionViewModel.DetailStyleType)
            {
                case DetailsActionStyleType.Call:
                    actionLayout = Resource.Layout.element_call_action;
                    actionIcon = ButtonCallActionIcon;
                    break;
                case DetailsActionStyleType.Details:
                    actionLayout = Resource.Layout.element_details_action;
                    actionIcon = ButtonDetailActionIcon;
                    break;
                case DetailsActionStyleType.FactSheets:
                    actionLayout = Resource.Layout.element_factsheet_action;
                    actionIcon = ButtonFactSheetIcon;
                    break;
                default:
                    actionLayout = Resource.Layout.element_details_action;
                    actionIcon = ButtonDetailActionIcon;
                    break;
            }

            // Inflating with no root returns the layout's own top view, and AddView then gives it
            // default FrameLayout params.
            _actionView = LayoutInflater.From(Context)?.Inflate(actionLayout, null);
            AddView(_actionView);

            // The lookup searches this view's whole tree, so it relies on the previous child
            // having been removed first; otherwise the old button could be found instead.
            var actionLayoutButton = FindViewById<Button>(Resource.Id.ButtonDetailAction);

            // When the name resolves to no drawable, the button keeps whatever compound drawables
            // its layout defines.
            if (Resources.TryGetDrawableByName(Context, actionIcon, out var drawable))
            {
                actionLayoutButton?.SetCompoundDrawablesWithIntrinsicBounds(null, null, drawable, null);
            }

            // The text weight depends on the separate StyleType: IncreaseLimit gets SemiBold and
            // any other value gets Regular.
            actionLayoutButton.SetTextAndFont(elementActionViewModel.Text, elementActionViewModel.StyleType == CallToActionStyleType.IncreaseLimit ? Models.FontStyle.SemiBold : Models.FontStyle.Regular);
            // The handler starts the command with the view model's DataContext and does not wait
            // for it to finish. With no command, a click does nothing.
            actionLayoutButton.Click += (s, e) =>
            {
                elementActionViewModel.Command?.ExecuteAsync(elementActionViewModel.DataContext) .ConfigureAwait(false);
            };

            // FactSheets buttons use the tertiary text color, and every other style reaching this
            // point uses the secondary one.
            var csFontColor = elementActionViewModel.DetailStyleType == DetailsActionStyleType.FactSheets
                ? new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.TextTertiary))
                : new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.TextSecondary));
            actionLayoutButton.SetTextColor(csFontColor);
        }

        public void SetMargins(ElementMargins margins)
        {
            // The params that AddView assigned are reused when they carry margins. Only otherwise
            // are new full-width, wrap-height, top-start params built.
            var layoutParams = _actionView.LayoutParameters as MarginLayoutParams ??
                               new LayoutParams(ViewGroup.LayoutParams.MatchParent,
                                   ViewGroup.LayoutParams.WrapContent, GravityFlags.Top | GravityFlags.Start);

            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            // Left and Right map to start and end margins, so they swap sides in right-to-left
            // layouts.
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();

            _actionView.LayoutParameters = layoutParams;
        }

        /// <summary>
        /// The parameter is the base action view model type, so only Text, Command and DataContext
        /// are read.
        /// </summary>
        private void SetUpPdfButton(ElementActionViewModel elementActionViewModel)
        {

            // Inflating with this as root but not attaching returns the PDF layout itself, so
            // _actionView refers to the PDF layout and can be removed later.
            _actionView = LayoutInflater.From(Context)?.Inflate(Resource.Layout.element_pdf_action, this, false);
            AddView(_actionView);

            var actionLayoutButton = FindViewById<TextView>(Resource.Id.ButtonPdfAction);
            actionLayoutButton.Text = elementActionViewModel.Text;
            // OR-ing in the flag keeps the existing paint flags and adds an underline.
            actionLayoutButton.PaintFlags |= PaintFlags.UnderlineText;

            actionLayoutButton.Click += (s, e) =>
            {
                elementActionViewModel.Command?.ExecuteAsync(elementActionViewModel.DataContext).ConfigureAwait(false);
            };
        }
    }
}
