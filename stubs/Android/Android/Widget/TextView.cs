// Stand-in for Mono.Android's Android.Widget text widgets: TextView keeps its text, hint, colours and
// appearance and raises BeforeTextChanged/TextChanged/AfterTextChanged (and its ITextWatchers) when the
// text changes; EditText, Button, CompoundButton (Checked, CheckedChange, Toggle on click), CheckBox, Switch.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        ICharSequenceHolder text = new ICharSequenceHolder();
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        sealed class ICharSequenceHolder { public Java.Lang.ICharSequence Value = new Java.Lang.String(""); }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public virtual string Text
        {
            get => text.Value?.ToString() ?? "";
            set => SetTextCore(new Java.Lang.String(value ?? ""));
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => text.Value;
            set => SetTextCore(value ?? new Java.Lang.String(""));
        }

        protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter) { }

        void SetTextCore(Java.Lang.ICharSequence value)
        {
            var old = text.Value?.ToString() ?? "";
            if (this is EditText && !(value is SpannableStringBuilder)) value = new SpannableStringBuilder(value.ToString());
            if (text.Value is SpannableStringBuilder previous) previous.Changed = null;
            if (value is SpannableStringBuilder editable)
                editable.Changed = (before, now) => { if (text.Value == editable) RaiseTextChange(before, editable, false); };
            RaiseTextChange(old, value, true);
        }

        void RaiseTextChange(string old, Java.Lang.ICharSequence value, bool assign)
        {
            var now = value.ToString() ?? "";
            if (assign)
            {
                var args = new TextChangedEventArgs(old, 0, old.Length, now.Length);
                BeforeTextChanged?.Invoke(this, args);
                foreach (var w in watchers.ToList()) w.BeforeTextChanged(new Java.Lang.String(old), 0, old.Length, now.Length);
                text.Value = value;
            }
            OnTextChanged(value, 0, old.Length, now.Length);
            TextChanged?.Invoke(this, new TextChangedEventArgs(now, 0, old.Length, now.Length));
            foreach (var w in watchers.ToList()) w.OnTextChanged(value, 0, old.Length, now.Length);
            var editable = value as IEditable ?? new SpannableStringBuilder(now);
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
            foreach (var w in watchers.ToList()) w.AfterTextChanged(editable);
        }

        public void SetText(string text, BufferType type) => Text = text;
        public void SetText(Java.Lang.ICharSequence text, BufferType type) => TextFormatted = text;
        public void SetText(int resid) => Text = Context.GetString(resid);
        public void SetText(char[] text, int start, int len) => Text = new string(text, start, len);
        public void Append(string text) => Text = Text + text;
        public bool IsCursorVisible { get; private set; } = true;
        public void SetCursorVisible(bool visible) => IsCursorVisible = visible;

        public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);


        public string Hint { get; set; }
        public float TextSize { get; set; } = 14f;
        public ColorStateList TextColors { get; private set; } = ColorStateList.ValueOf(Color.Black);
        public void SetTextColor(Color color) => TextColors = ColorStateList.ValueOf(color);
        public void SetTextColor(ColorStateList colors) => TextColors = colors;
        public void SetTextAppearance(int resId) => TextAppearance = resId;
        /// <summary>
        /// Both overloads only record the style id; none of its size, colour or typeface is
        /// applied, unlike Android.
        /// </summary>
        public void SetTextAppearance(Context context, int resId) => TextAppearance = resId;
        public int TextAppearance { get; private set; }
        public Typeface Typeface { get; set; }
        /// <summary>
        /// The style argument is ignored; Android applies it, faking bold or italic when the
        /// typeface lacks them.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetTypeface(Typeface tf) => Typeface = tf;
        public GravityFlags Gravity { get; set; }
        public int MaxLines { get; set; } = int.MaxValue;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        public void SetSingleLine(bool singleLine) { if (singleLine) MaxLines = 1; }
        public void SetSingleLine() => MaxLines = 1;
        public TextUtils.TruncateAt Ellipsize { get; set; }
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
        public void SetRawInputType(InputTypes type) => InputType = type;
        public ImeAction ImeOptions { get; set; }
        public IMovementMethod MovementMethod { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public TextPaint Paint { get; } = new TextPaint();
        public IKeyListener KeyListener { get; set; }
        IInputFilter[] filters = new IInputFilter[0];
        /// <summary>
        /// The filters are stored but never applied to any text set here; on Android, setText and
        /// typed input pass through them.
        /// </summary>
        public void SetFilters(IInputFilter[] value) => filters = value ?? new IInputFilter[0];
        public int CompoundDrawablePadding { get; set; }
        Drawable[] compoundDrawables = new Drawable[4];
        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) => compoundDrawables = new[] { left, top, right, bottom };
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) => SetCompoundDrawables(left, top, right, bottom);
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) =>
            SetCompoundDrawables(Res(left), Res(top), Res(right), Res(bottom));
        Drawable Res(int id) => id == 0 ? null : new ResourceDrawable(id, null);
        public new Layout Layout => null;
        /// <summary>
        /// The colour is discarded here.
        /// </summary>
        public void SetHighlightColor(Color color) { }

        internal override string DescribeText() => Text;

        public interface IOnEditorActionListener : IJavaObject, IDisposable
        {
            bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e);
        }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { Focusable = true; }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Error { get; private set; }
        /// <summary>
        /// Both overloads do nothing here; on Android they move the cursor or select a range and
        /// throw if the index is out of bounds.
        /// </summary>
        public void SetSelection(int index) { }
        public void SetSelection(int start, int stop) { }
        internal override string DescribeText() => base.Text;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { Clickable = true; }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public interface ICheckable : IJavaObject, IDisposable
    {
        bool Checked { get; set; }
        void Toggle();
    }

    public abstract class CompoundButton : Button, ICheckable
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public virtual void Toggle() => Checked = !Checked;

        public override bool PerformClick()
        {
            // A disabled button returns false without toggling here, whereas Android's
            // CompoundButton toggles on every performClick and returns whether a click listener
            // handled it.
            if (!Enabled) return false;
            Toggle();
            base.PerformClick();
            return true;
        }

        internal override string DescribeText() => (Checked ? "[x] " : "[ ] ") + Text;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected CheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Switch(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
