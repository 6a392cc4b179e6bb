// Stand-in for Mono.Android's Android.Text: editable and spannable strings (spans are kept but not drawn;
// an EditText's editable tells its view when it is changed, so watchers run as on Android), text-change
// event args and watchers, input types and filters, Html (tags stripped to plain text), TextUtils,
// movement methods and key listeners, and the span styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2,         TextVariationEmailAddress = 32, TextVariationPassword = 128, NumberFlagDecimal = 8192, NumberVariationPassword = 16,     }

    [Flags]
    public enum SpanTypes { ExclusiveExclusive = 33, Paragraph = 51 }

    public enum FromHtmlOptions { ModeLegacy = 0 }

    public interface ISpanned : ICharSequence
    {
        int GetSpanStart(Java.Lang.Object tag);
        int GetSpanEnd(Java.Lang.Object tag);
        SpanTypes GetSpanFlags(Java.Lang.Object tag);
    }

    public interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
    }

    public interface IEditable : ISpannable, IAppendable
    {
        IEditable Clear();
        IEditable Insert(int where, string text);
        IEditable Insert(int where, ICharSequence text);
        IEditable Replace(int st, int en, string text);
        IEditable Replace(int st, int en, ICharSequence text);
        IEditable Delete(int st, int en);
        IEditable Append(string text);
    }

    public interface IAppendable : IJavaObject, IDisposable { }

    public class SpannedString : Java.Lang.Object, ISpanned
    {
        protected string value;
        protected readonly List<(Java.Lang.Object what, int start, int end, SpanTypes flags)> spans = new List<(Java.Lang.Object, int, int, SpanTypes)>();
        public SpannedString(string text) { value = text ?? ""; }
        public SpannedString(ICharSequence text) { value = text?.ToString() ?? ""; if (text is SpannedString s) spans.AddRange(s.spans); }
        public int Length() => value.Length;
        /// <summary>
        /// Spans are not copied into the subsequence here, unlike Android, where a spanned string's
        /// subsequence keeps the spans inside the range.
        /// </summary>
        public ICharSequence SubSequenceFormatted(int start, int end) => new SpannableString(value.Substring(start, end - start));
        public override string ToString() => value;
        public IEnumerator<char> GetEnumerator() => value.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => value.GetEnumerator();
        public int GetSpanStart(Java.Lang.Object tag) => spans.Where(s => s.what == tag).Select(s => s.start).DefaultIfEmpty(-1).First();
        public int GetSpanEnd(Java.Lang.Object tag) => spans.Where(s => s.what == tag).Select(s => s.end).DefaultIfEmpty(-1).First();
        public SpanTypes GetSpanFlags(Java.Lang.Object tag) => spans.Where(s => s.what == tag).Select(s => s.flags).FirstOrDefault();
        /// <summary>The clickable spans (tapping a link in the host acts on these).</summary>
        public IEnumerable<Java.Lang.Object> AllSpans => spans.Select(s => s.what);
    }

    public class SpannableString : SpannedString, ISpannable
    {
        public SpannableString(string text) : base(text) { }
        public SpannableString(ICharSequence text) : base(text) { }
        public static SpannableString ValueOf(ICharSequence source) => new SpannableString(source);
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            // A bad range throws IllegalArgumentException, not Android's
            // IndexOutOfBoundsException, and setting a span that is already present adds a second
            // entry instead of moving it.
            if (start < 0 || end > value.Length || start > end) throw new Java.Lang.IllegalArgumentException($"setSpan ({start} ... {end}) ends beyond length {value.Length}");
            spans.Add((what, start, end, flags));
        }
    }

    public class SpannableStringBuilder : SpannableString, IEditable
    {
        internal Action<string, string> Changed;

        public SpannableStringBuilder() : base("") { }
        public SpannableStringBuilder(string text) : base(text) { }
        public SpannableStringBuilder(ICharSequence text) : base(text) { }

        IEditable Set(string now)
        {
            var old = value;
            value = now;
            Changed?.Invoke(old, now);
            return this;
        }

        public IEditable Clear() { spans.Clear(); return Set(""); }
        /// <summary>
        /// Edits leave stored span offsets as they were, unlike Android's builder, which shifts or
        /// removes spans as text before or inside them changes.
        /// </summary>
        public IEditable Insert(int where, string text) => Set(value.Insert(where, text ?? ""));
        public IEditable Insert(int where, ICharSequence text) => Insert(where, text?.ToString());
        public IEditable Replace(int st, int en, string text) => Set(value.Substring(0, st) + text + value.Substring(en));
        public IEditable Replace(int st, int en, ICharSequence text) => Replace(st, en, text?.ToString());
        public IEditable Delete(int st, int en) => Set(value.Remove(st, en - st));
        public IEditable Append(string text) => Set(value + text);
        public SpannableStringBuilder Append(ICharSequence text) { var at = value.Length; Set(value + text); if (text is SpannedString s) foreach (var span in s.AllSpans) spans.Add((span, at + s.GetSpanStart(span), at + s.GetSpanEnd(span), s.GetSpanFlags(span))); return this; }
        public SpannableStringBuilder Append(string text, Java.Lang.Object what, SpanTypes flags) { var at = value.Length; Set(value + text); spans.Add((what, at, value.Length, flags)); return this; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount) { Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }

    public interface ITextWatcher : INoCopySpan
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(ICharSequence s, int start, int count, int after);
        void OnTextChanged(ICharSequence s, int start, int before, int count);
    }

    public interface INoCopySpan : IJavaObject, IDisposable { }

    public interface IInputFilter : IJavaObject, IDisposable
    {
        ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max) { Max = max; }
        public int Max { get; }
        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            int keep = Max - (dest.Length() - (dend - dstart));
            if (keep <= 0) return new Java.Lang.String("");
            if (keep >= end - start) return null;
            // The cut is not stepped back off a high surrogate, so a surrogate pair can be split,
            // unlike Android's length filter.
            return source.SubSequenceFormatted(start, start + keep);
        }
    }

    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
        public static bool IsEmpty(ICharSequence str) => str == null || str.Length() == 0;
        public static string Join(string delimiter, IEnumerable tokens) => string.Join(delimiter, tokens.Cast<object>());
        public static bool Equals(string a, string b) => a == b;

        public enum TruncateAt { Start = 0, Middle = 1, End = 2 }
    }

    public static class Html
    {

        /// <summary>The text of an HTML fragment: line breaks and paragraphs kept as new lines, tags dropped, entities decoded.</summary>
        public static ISpanned FromHtml(string source) => FromHtml(source, FromHtmlOptions.ModeLegacy);

        public static ISpanned FromHtml(string source, FromHtmlOptions flags)
        {
            var s = source ?? "";
            s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</p>\s*<p[^>]*>", "\n\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<li[^>]*>", "\u2022 ", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</li>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]+>", "");
            return new SpannableString(System.Net.WebUtility.HtmlDecode(s).Trim());
        }
    }

    public class TextPaint : Paint
    {
        public TextPaint() { }
        public TextPaint(PaintFlags flags) : base(flags) { }
        public float MeasureText(string text, int start, int end) => MeasureText(text?.Substring(start, end - start));
        /// <summary>
        /// These are fixed fractions of the text size (size 40 gives -36 and 10), unlike Android,
        /// which takes ascent and descent from the typeface's metrics.
        /// </summary>
        public float Ascent() => -TextSize * 0.9f;
        public float Descent() => TextSize * 0.25f;
    }

    public abstract class Layout : Java.Lang.Object
    {
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject, IDisposable { }

    public interface IKeyListener : IJavaObject, IDisposable
    {
        InputTypes InputType { get; }
    }

    public interface ITransformationMethod : IJavaObject, IDisposable { }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        static readonly LinkMovementMethod instance = new LinkMovementMethod();
        public static IMovementMethod Instance => instance;
        public static IMovementMethod GetInstance() => instance;
    }

    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new ScrollingMovementMethod();
    }

    public class DigitsKeyListener : Java.Lang.Object, IKeyListener
    {
        public DigitsKeyListener(string accepted) { Accepted = accepted; }
        public string Accepted { get; }
        public InputTypes InputType => InputTypes.ClassNumber;
        public static DigitsKeyListener GetInstance(string accepted) => new DigitsKeyListener(accepted);
        /// <summary>
        /// The decimal flag is ignored, so '.' is always allowed, and sign adds '-' only; Android
        /// adds '.' only for decimal and both '-' and '+' for sign.
        /// </summary>
        public static DigitsKeyListener GetInstance(bool sign, bool @decimal) => new DigitsKeyListener(sign ? "-0123456789." : "0123456789.");
    }

    public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
    {
        public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod();
    }
}

namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object
    {
        public abstract void UpdateDrawState(TextPaint tp);
    }

    public abstract class MetricAffectingSpan : CharacterStyle
    {
    }

    /// <summary>A span the host can click: OnClick is called with the text view.</summary>
    public abstract class ClickableSpan : CharacterStyle
    {
        protected ClickableSpan() { }
        protected ClickableSpan(IntPtr javaReference, JniHandleOwnership transfer) { }
        public abstract void OnClick(View widget);
        /// <summary>
        /// Android's ClickableSpan underlines the text and paints it in the link color here; this
        /// one leaves the paint unchanged.
        /// </summary>
        public override void UpdateDrawState(TextPaint ds) { }
    }

    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Color color) { ForegroundColor = color; }
        public ForegroundColorSpan(int color) { ForegroundColor = new Color(color); }
        public Color ForegroundColor { get; }
        /// <summary>
        /// The paint is untouched, unlike Android, which sets its color here; StyleSpan and
        /// RelativeSizeSpan below likewise skip their style and size changes.
        /// </summary>
        public override void UpdateDrawState(TextPaint tp) { }
    }

    public class StyleSpan : MetricAffectingSpan
    {
        public StyleSpan(TypefaceStyle style) { Style = style; }
        public TypefaceStyle Style { get; }
        public override void UpdateDrawState(TextPaint tp) { }
    }

    public class RelativeSizeSpan : MetricAffectingSpan
    {
        public RelativeSizeSpan(float proportion) { SizeChange = proportion; }
        public float SizeChange { get; }
        public override void UpdateDrawState(TextPaint tp) { }
    }
}
