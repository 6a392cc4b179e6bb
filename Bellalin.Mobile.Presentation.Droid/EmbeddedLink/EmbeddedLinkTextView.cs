/*
 * Turns a plain string into styled text in which chosen substrings become tappable links or bold
 * text, with an optional icon before the text. The single-link overload wraps its link and command
 * in a one-item list and passes it to the list overload. That overload builds a SpannableString,
 * attaches a ClickableLinkSpan or StyleSpan for each match, sets the optional leading icon, and
 * then installs a LinkMovementMethod so that the links receive taps.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Models;
using FontStyle = Bellalin.Mobile.Presentation.Models.FontStyle;

namespace Bellalin.Mobile.Presentation.Droid.EmbeddedLink
{
    public class EmbeddedLinkTextView : TextView
    {
        public EmbeddedLinkTextView(Context context) : base(context)
        {
        }

        public EmbeddedLinkTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public EmbeddedLinkTextView(Context context, IAttributeSet attrs, 
            int defStyle) : base(context, attrs, defStyle)
        {
        }
        
        public void Initialize(string text, string embeddedLink, IAsyncCommand linkCommand, int linkColorResource = default, bool showUnderline = true, 
                               IList<string> boldTextList = default, string leadingIcon = default)
        {
            // Null or empty text throws. An empty embeddedLink gives a null list, so the text is
            // shown with no link.
            Throw.IfNullOrEmpty(text, nameof(text));

            var itemList = string.IsNullOrEmpty(embeddedLink) ? null : new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(embeddedLink, linkCommand)
            };

            // This overload always draws its link in FontStyle.XSmall.
            Initialize(text, itemList, linkColorResource, showUnderline, boldTextList, FontStyle.XSmall, leadingIcon);
        }

        public void Initialize(string text, IList<KeyValuePair<string, IAsyncCommand>> linksWithCommands, int linkColorResource = default, bool showUnderline = true, 
                               IList<string> boldTextList = default, FontStyle linkFontStyle = FontStyle.XSmall, string leadingIcon = default)
        {
            Throw.IfNullOrEmpty(text, nameof(text));
            
            // A transparent highlight stops the TextView from tinting a link's background while it
            // is pressed.
            SetHighlightColor(Color.Transparent);

            var spannable = new SpannableString(text);

            if (linksWithCommands != null)
            {
                foreach (var (link, command) in linksWithCommands)
                {
                    // The match ignores case and only the last occurrence is linked. For example,
                    // with the text "Read terms. Terms apply" and the link "terms", index is 12
                    // and the span covers 12 to 17. A link with no match is skipped.
                    var index = text.LastIndexOf(link, System.StringComparison.InvariantCultureIgnoreCase);
                    if (index > -1)
                    {
                        var last = index + link.Length;

                        var clickableSpan = new ClickableLinkSpan(command, linkColorResource, showUnderline, linkFontStyle);
                        // ExclusiveExclusive keeps text inserted at either edge of the span out of
                        // the span.
                        spannable.SetSpan(clickableSpan, index, last, SpanTypes.ExclusiveExclusive);
                    }
                }
            }

            if (boldTextList != null)
            {
                foreach (var boldText in boldTextList)
                {
                    // Bold text follows the same last-occurrence rule, and a bold range may
                    // overlap a link span.
                    var index = text.LastIndexOf(boldText, System.StringComparison.InvariantCultureIgnoreCase);
                    if (index > -1)
                    {
                        var last = index + boldText.Length;
                        var boldspan = new StyleSpan(TypefaceStyle.Bold);
                        spannable.SetSpan(boldspan, index, last, SpanTypes.ExclusiveExclusive);
                    }
                }    
            }

            if (leadingIcon.IsNotNullOrEmpty())
            {
               // The icon is looked up by drawable name, padded from the text by the standard
               // spacing, and centred vertically.
               SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawableByName(Context, leadingIcon), null, null, null);
               CompoundDrawablePadding = Resources.GetDimensionPixelSize(Resource.Dimension.StandardInternalSpacing);
               Gravity = GravityFlags.CenterVertical;
            }
            
            // Without this movement method the link spans are drawn but their OnClick is never
            // called.
            MovementMethod = new LinkMovementMethod();
            TextFormatted = spannable;
        }
    }
}
