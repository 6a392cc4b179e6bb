/*
 * Shows one text label whose linked spans run commands. SetUp fills it from a view model:
 * clickable links, bold parts, alignment and underlining, then a leading icon, an optional style
 * and the accessibility description. Margins apply to the label itself, and only when its params
 * allow them.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    /// <summary>
    /// Sets the Java-side class name to ElementLinks in this namespace; Android sees the view under
    /// that name instead of the C# class name.
    /// </summary>
    [global::Android.Runtime.Register("Bellalin.Mobile.Presentation.Droid.Elements.ElementLinks")]
    public class ElementLinksView : FrameLayout
    {
        private readonly TextView _labelLinkedText;

        public ElementLinksView(Context context) : this(context, null)
        {
        }

        public ElementLinksView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementLinksView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            // Inflated with this view as root, so the label is a child and can be found
            // immediately.
            Inflate(context, Resource.Layout.element_links, this);
            _labelLinkedText = FindViewById<TextView>(Resource.Id.LabelLinkedText);
        }

        public void SetUp(ElementLinksViewModel viewModel, int? linkTextColor = null)
        {
            // linkTextColor stays null unless the caller passes a value, and it is handed to the
            // extension unchanged.
            _labelLinkedText.SetUpMultiClickableTextView(viewModel.Text, viewModel.LinksWithCommands,
                viewModel.BoldTextList, viewModel.Alignment, viewModel.ShouldUnderlineLinks, linkTextColor,
                viewModel.ReplaceAll);

            _labelLinkedText.SetLeadingIcon(viewModel.LeadingIcon, Context);

            // Style is optional; without it the label keeps whatever the layout and the earlier
            // calls set.
            if (viewModel.Style != null)
            {
                _labelLinkedText.SetStyle(viewModel.Style.Value);
            }

            _labelLinkedText.ContentDescription = viewModel.DataContext;
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins are applied only when the label's params support them; otherwise the call
            // does nothing.
            if (_labelLinkedText.LayoutParameters is ViewGroup.MarginLayoutParams marginLayoutParameter)
            {
                marginLayoutParameter.TopMargin = margins.Top.GetValue();
                marginLayoutParameter.BottomMargin = margins.Bottom.GetValue();
                marginLayoutParameter.MarginStart = margins.Left.GetValue();
                marginLayoutParameter.MarginEnd = margins.Right.GetValue();
                _labelLinkedText.LayoutParameters = marginLayoutParameter;
            }
        }
    }
}
