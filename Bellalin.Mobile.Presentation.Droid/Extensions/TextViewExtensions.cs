/*
 * Extension methods that set text, font, color, alignment and spans on Android TextViews. Most of
 * them wrap the text in a SpannableString or SpannableStringBuilder and find substrings by index.
 * They then attach style, size, color or click spans over start-to-end ranges, where the end is
 * exclusive, and assign the result to TextFormatted. The multi-clickable method is the hub: the
 * single-link helper and the view-model helper both call it, and it shares the private bold helper
 * with SetTextWithBoldSections. ClickableLinkSpan runs an async command on tap and controls the
 * underline and the link color.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    public static class TextViewExtensions
    {
        [ExcludeFromCodeCoverage]
        public static void SetStyle(this TextView textView, ElementTextStyle style)
        {
            // Maps the style to a text-appearance resource and applies it through the
            // compatibility helper.
            var textStyleResourceId = Elements.ElementTextStyleProvider.GetTextStyleResource(style);
            TextViewCompat.SetTextAppearance(textView, textStyleResourceId);
        }

        public static void SetTextWithBoldSections(this TextView textView, string text,
            IList<string> boldTextList)
        {
            var textSpannable = new SpannableString(text);

            // Bold spans are added before assignment, so the view receives the finished text in
            // one step.
            SetBoldSpannable(text, boldTextList, textSpannable);

            textView.TextFormatted = textSpannable;
        }

        public static void SetTextAndFont(this TextView textView, string text,
            FontStyle font = FontStyle.Copy14Regular)
        {
            textView.Text = text;
            // The font is set after the text, so it applies to the new content.
            FontExtensions.SetFont(textView, font);
        }

        public static void SetUpTextView(this TextView textView, string text,
            FontStyle font = FontStyle.Copy14Regular, int textColor = 0)
        {
            textView.Text = text;
            // With the text already set, this calls the font-and-color overload further below.
            textView.SetUpTextView(font, textColor);
        }

        public static void SetUpStyledTextView(this TextView textView, string text, string styledSection,
            FontStyle mainFont = FontStyle.Copy14Regular, TypefaceStyle styledFont = TypefaceStyle.Bold, int textColor = 0, float scalePercentage = 1f)
        {
            var styledSpannableString = new SpannableStringBuilder(text);

            // Finds only the first case-insensitive match. A null or empty section gives -1 and
            // leaves all of the text unstyled.
            var beginning = styledSection.IsNotNullOrEmpty() ? text.IndexOf(styledSection, System.StringComparison.InvariantCultureIgnoreCase) : -1;
            if (beginning > -1)
            {
                var end = beginning + styledSection.Length;
                // The leading run ends at beginning - 1, exclusive. For "Pay 10 now" with "10",
                // beginning is 4 and this span covers indexes 0 to 3, which is "Pay".
                if (beginning > 0)
                {
                    styledSpannableString.SetSpan(new StyleSpan(mainFont.GetTypeface().Style), 0,
                        beginning - 1,
                        SpanTypes.ExclusiveExclusive);
                }

                // A section that is absent is skipped above, so the span start is never
                // negative.
                styledSpannableString.SetSpan(new StyleSpan(styledFont), beginning, end,
                    SpanTypes.ExclusiveExclusive);

                // Scales only the section's size by the factor; 1f keeps it unchanged and 1.5f
                // makes it half again as large.
                styledSpannableString.SetSpan(new RelativeSizeSpan(scalePercentage), beginning, end, SpanTypes.ExclusiveExclusive);

                // The trailing run exists only if at least two characters follow the section; for
                // "Pay 10 now" with "10", end is 6 and the run covers from 7 to 9.
                if (end + 1 < text.Length)
                {
                    styledSpannableString.SetSpan(new StyleSpan(mainFont.GetTypeface().Style), end + 1,
                        text.Length - 1,
                        SpanTypes.ExclusiveExclusive);
                }
            }

            textView.TextFormatted = styledSpannableString;

            // A color of 0 means keep the view's current text color.
            if (textColor != 0)
            {
#pragma warning disable CS0618 // Type or member is obsolete
                // Resolves the color resource ID through the application context, not the view's
                // context.
                textView.SetTextColor(Android.App.Application.Context.Resources.GetCompatColor(textColor));
#pragma warning restore CS0618 // Type or member is obsolete
            }
        }

        public static void SetUpRelativeSizeTextView(this TextView textView, string text, string delimiterSymbol, float scalePercentage)
        {
            var styledSpannableString = new SpannableStringBuilder(text);

            // Ordinal match on the first delimiter. The size span runs from the delimiter to the
            // end of the text, so for "12,99" with "," it covers ",99" at indexes 2 to 5.
            var beginning = text.IndexOf(delimiterSymbol, System.StringComparison.Ordinal);
            var end = text.Length;

            if (beginning > -1)
            {
                styledSpannableString.SetSpan(new RelativeSizeSpan(scalePercentage), beginning, end, SpanTypes.ExclusiveExclusive);
            }

            textView.TextFormatted = styledSpannableString;
        }

        public static void SetUpTextView(this TextView textView, FontStyle font = FontStyle.Copy14Regular,
            int textColor = 0)
        {
            // The font is applied first, then the optional color; a color of 0 skips the color
            // step.
            FontExtensions.SetFont(textView, font);

            if (textColor != 0)
            {
#pragma warning disable CS0618 // Type or member is obsolete
                textView.SetTextColor(Android.App.Application.Context.Resources.GetCompatColor(textColor));
#pragma warning restore CS0618 // Type or member is obsolete
            }
        }

        public static void SetUpClickableTextView(this TextView textView, string text,
            string clickableText, IAsyncCommand clickableCommand,
            IList<string> boldTextList = null, Alignment alignment = Alignment.Left, bool showUnderline = true)
        {
            // Wraps the single link in a list, so one code path handles one link or many.
            var clickableItems = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(clickableText, clickableCommand)
            };

            textView.SetUpMultiClickableTextView(text, clickableItems, boldTextList, alignment, showUnderline);
        }

        public static void SetUpMultiClickableTextView(this TextView textView, string text,
            IList<KeyValuePair<string, IAsyncCommand>> clickableListCommand,
            IList<string> boldTextList = null, 
            Alignment alignment = Alignment.Left, 
            bool showUnderline = true, int? linkTextColor = null, bool replaceAll = false)
        {
            // Null text clears the view and skips the spans, the movement method and the
            // alignment.
            if (text == null)
            {
                textView.TextFormatted = null;
                return;
            }

            var clickableSpan = new SpannableString(text);

            if (clickableListCommand != null)
            {
                foreach (var (key, clickableCommand) in clickableListCommand)
                {
                    // With replaceAll, every index that IndexOfAll returns gets its own link span.
                    // Otherwise only the last case-insensitive match is linked, so in "terms and
                    // terms" only the second "terms" is linked.
                    if (replaceAll)
                    {
                        var indexes = text.IndexOfAll(key);
                        foreach (var ini in indexes)
                        {
                            var fin = ini + key.Length;
                            var clickableLink = new ClickableLinkSpan(clickableCommand, showUnderline, linkTextColor);
                            clickableSpan.SetSpan(clickableLink, ini, fin, SpanTypes.ExclusiveExclusive);
                        }
                        
                    }
                    else
                    {
                        var index = text.LastIndexOf(key, System.StringComparison.InvariantCultureIgnoreCase);
                        if (index > -1)
                        {
                            var end = index + key.Length;
                            var clickable = new ClickableLinkSpan(clickableCommand, showUnderline, linkTextColor);
                            clickableSpan.SetSpan(clickable, index, end, SpanTypes.ExclusiveExclusive);
                        }
                        
                    }
                }
            }

            // Bold spans are added after the link spans, and both can cover the same characters.
            SetBoldSpannable(text, boldTextList, clickableSpan);

            textView.TextFormatted = clickableSpan;
            // LinkMovementMethod routes taps on ClickableSpans to their OnClick; without it the
            // links would not respond.
            textView.MovementMethod = LinkMovementMethod.Instance;

            textView.SetTextAlignment(alignment);
        }

        public static void SetUpFromElementTextViewModel(this TextView textView, ElementTextViewModel viewModel,
            bool showUnderline = true, int? linkTextColor = null)
        {
            var text = viewModel.Text;
            // The list is empty, so view-model text gets bold sections and alignment but no links;
            // the movement method is still set.
            var clickableListCommand = new List<KeyValuePair<string, IAsyncCommand>>();
            var boldTextList = viewModel.BoldTextList;
            var alignment = viewModel.Alignment;

            textView.SetUpMultiClickableTextView(text, clickableListCommand, boldTextList, alignment, showUnderline, linkTextColor);

            // The text appearance is applied after the spans are in place.
            textView.SetStyle(viewModel.Style);
        }

        public static void SetTextAlignment(this TextView textView, Alignment alignment)
        {
            // Start and End follow the layout direction. Any value that is not listed falls back
            // to Start.
            textView.Gravity = alignment switch
            {
                Alignment.Left => GravityFlags.Start,
                Alignment.Right => GravityFlags.End,
                Alignment.Center => GravityFlags.Center,
                _ => GravityFlags.Start
            };
        }

        public static void SetLeadingIcon(this TextView textView, string leadingIconName, Context context)
        {
            // If no drawable matches the name, the view is left unchanged.
            if (context.Resources.TryGetDrawableByName(context, leadingIconName, out var leadingIcon))
            {
                textView.SetCompoundDrawablesWithIntrinsicBounds(leadingIcon, null, null, null);
                // Sets the gap between the icon and the text, taken from a dimension resource.
                textView.CompoundDrawablePadding = context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingExtraSmall);
                textView.Gravity = GravityFlags.CenterVertical;
            }
        }

        public static void SetSubstringTextColor(this TextView textView, string substring, int resourceId)
        {
            if (textView.Text.IsNotNullOrEmpty() && substring.IsNotNullOrEmpty())
            {
                // Colors only the first culture-aware match; empty text, an empty substring or no
                // match leaves the view unchanged.
                var ini = textView.Text.IndexOf(substring, System.StringComparison.CurrentCulture);
                if (ini != -1)
                {
                    var fin = ini + substring.Length;
                    // Starts from the existing formatted text when there is one, so spans added
                    // earlier survive and this color is added to them.
                    var textSpanned = textView.TextFormatted == null
                        ? new SpannableString(textView.Text)
                        : new SpannableString(textView.TextFormatted);

#pragma warning disable CS0618 // Type or member is obsolete
                    var color = Android.App.Application.Context.Resources.GetCompatColor(resourceId);
#pragma warning restore CS0618 // Type or member is obsolete

                    textSpanned.SetSpan(new ForegroundColorSpan(color), ini, fin,
                        SpanTypes.ExclusiveExclusive);

                    textView.TextFormatted = textSpanned;
                }
            }
        }

        private static void SetBoldSpannable(string text, IList<string> boldTextList, ISpannable spannableString)
        {
            // A null or empty list adds nothing.
            if (boldTextList.IsNotNullOrEmpty())
            {
                foreach (var boldTextItem in boldTextList)
                {
                    // Only the last case-insensitive occurrence of each item is made bold.
                    var index = text.LastIndexOf(boldTextItem, System.StringComparison.InvariantCultureIgnoreCase);
                    if (index > -1)
                    {
                        var end = index + boldTextItem.Length;
                        var bold = new StyleSpan(TypefaceStyle.Bold);
                        spannableString.SetSpan(bold, index, end, SpanTypes.ExclusiveExclusive);
                    }
                }
            }
        }

        [ExcludeFromCodeCoverage]
        private sealed class ClickableLinkSpan : ClickableSpan
        {
            /// <summary>
            /// The command the span runs on tap; the constructor sets it, and OnClick does not
            /// guard against null.
            /// </summary>
            private readonly IAsyncCommand _linkCommand;
            private readonly bool _showUnderline;
            private int? _linkTextColor;

            public ClickableLinkSpan(IAsyncCommand linkCommand, bool showUnderline = true,
                int? linkTextColor = null)
            {
                _linkCommand = linkCommand;
                _showUnderline = showUnderline;
                _linkTextColor = linkTextColor;
            }

            /// <summary>
            /// The task is not awaited, so the tap returns at once while the command runs.
            /// </summary>
            public override void OnClick(View widget) =>
                _linkCommand.ExecuteAsync().ConfigureAwait(false);

            [ExcludeFromCodeCoverage]
            public override void UpdateDrawState(TextPaint ds)
            {
                // The base call applies the default link color and underline; the lines below
                // override them.
                base.UpdateDrawState(ds);

                if (_linkTextColor.HasValue)
                {
#pragma warning disable CS0618 // Type or member is obsolete
                    ds.Color = Android.App.Application.Context.Resources.GetCompatColor(_linkTextColor.Value);
#pragma warning restore CS0618 // Type or member is obsolete
                }

                ds.UnderlineText = _showUnderline;
            }
        }
    }
}
