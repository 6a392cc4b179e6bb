/*
 * A constraint layout that inflates a small pill made of a background image and a label, then
 * reconfigures them for a CardStatus. SetUp chooses, per status, which views are visible, the
 * label text and its color, and for colored statuses calls SetStatusIndicatorBackgroundColor to
 * load the indicator drawable and tint it. The chevron status shows only an image, and any status
 * not listed hides both views.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.Core.Widget;
using AView = Android.Views;
using Bellalin.Mobile.Presentation.Elements.Cards;
using GradientDrawable = Android.Graphics.Drawables.GradientDrawable;

namespace Bellalin.Mobile.Presentation.Droid.Pill
{
    /// <summary>
    /// Register gives the Java-side class this name so layouts can refer to the view by it.
    /// </summary>
    [Register("Bellalin.Mobile.Presentation.Droid.Pill.StatusPillView")]
    public class StatusPillView : ConstraintLayout
    {
        private readonly ImageView _imageStatusPillBackground;
        private readonly TextView _labelStatusPill;

        public StatusPillView(Context context) : this(context, null)
        {
        }

        public StatusPillView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public StatusPillView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            // Inflating with this view as root attaches the pill's children to it, so the
            // FindViewById calls below search the inflated layout.
            View.Inflate(Context, Resource.Layout.status_pill_view, this);

            _imageStatusPillBackground = FindViewById<ImageView>(Resource.Id.ImageStatusPillBackground);
            _labelStatusPill = FindViewById<TextView>(Resource.Id.LabelStatusPill);
        }

        public void SetUp(CardStatus cardStatus)
        {
            switch (cardStatus)
            {
                case CardStatus.IncompleteTaskChevron:
                    _imageStatusPillBackground.Visibility = ViewStates.Visible;
                    _labelStatusPill.Visibility = ViewStates.Gone;

                    _imageStatusPillBackground.SetBackgroundResource(Android.Resource.Color.Transparent);
                    _imageStatusPillBackground.SetImageResource(Resource.Drawable.chevron_right);
                    break;

                case CardStatus.IncompleteTask:
                    _imageStatusPillBackground.Visibility = ViewStates.Visible;
                    _labelStatusPill.Visibility = ViewStates.Visible;

                    SetStatusIndicatorBackgroundColor(CardStatus.IncompleteTask);
                    // The label shows the enum member's name, e.g. IncompleteTask, not a localized
                    // string.
                    _labelStatusPill.Text = cardStatus.ToString();
                    _labelStatusPill.SetTextColor(ContextCompat.GetColorStateList(Context, Resource.Color.TextStandard));
                    break;

                case CardStatus.Urgent:
                    _imageStatusPillBackground.Visibility = ViewStates.Visible;
                    _labelStatusPill.Visibility = ViewStates.Visible;

                    SetStatusIndicatorBackgroundColor(cardStatus);
                    _labelStatusPill.Text = cardStatus.ToString();
                    _labelStatusPill.SetTextColor(ContextCompat.GetColorStateList(Context, Resource.Color.TextInverted));
                    break;

                case CardStatus.OldVersion:
                    _imageStatusPillBackground.Visibility = ViewStates.Visible;
                    _labelStatusPill.Visibility = ViewStates.Visible;

                    SetStatusIndicatorBackgroundColor(cardStatus);
                    _labelStatusPill.Text = cardStatus.ToString();
                    // Only this case applies a text appearance; it runs before SetTextColor so the
                    // TextSecondary color set next is the one that shows.
                    TextViewCompat.SetTextAppearance(_labelStatusPill, Resource.Style.OverlineText_Bold_Secondary_Center);
                    _labelStatusPill.SetTextColor(ContextCompat.GetColorStateList(Context, Resource.Color.TextSecondary));
                    break;

                default:
                    // Any other status, including enum values added later, hides the whole pill.
                    _imageStatusPillBackground.Visibility = ViewStates.Gone;
                    _labelStatusPill.Visibility = ViewStates.Gone;
                    break;
            }
        }

        private void SetStatusIndicatorBackgroundColor(CardStatus cardStatus)
        {
            // ImageView skips reloading when given the resource it already holds; clearing first
            // forces a fresh load, so the color below goes onto a new drawable.
            _imageStatusPillBackground.SetImageDrawable(null);
            _imageStatusPillBackground.SetImageResource(Resource.Drawable.background_card_status_indicator);

            // Mutate gives this view's drawable its own state, so setting its color does not
            // change other drawables loaded from the same resource.
            var background = _imageStatusPillBackground.Drawable?.Mutate();

            // When there is no drawable or it is not a GradientDrawable, the indicator keeps the
            // resource's own color.
            if (background is not GradientDrawable gradientDrawable)
            {
                return;
            }

            // Maps each colored status to a color resource; any other status falls back to
            // transparent.
            var colorId = cardStatus switch
            {
                CardStatus.IncompleteTask => Resource.Color.Standard200,
                CardStatus.Urgent => Resource.Color.CardStatusIndicatorUrgent,
                CardStatus.OldVersion => Resource.Color.BrandPrimary,
                _ => Android.Resource.Color.Transparent
            };

            gradientDrawable.SetColor(ContextCompat.GetColor(Context, colorId));
        }
    }
}
