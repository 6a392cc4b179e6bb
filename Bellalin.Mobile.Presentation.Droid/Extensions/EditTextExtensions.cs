/*
 * Gives an EditText input behaviour that depends on an InputMaskType: a keyboard input type and,
 * for some types, a text watcher that rewrites each edit. Every watcher derives from
 * BaseInputMask. It records the text before each change and the cursor after it, calls the
 * subclass's PerformStringManipulation once per user edit, and skips the callbacks its own rewrite
 * triggers. Decimal fields also get a focus listener that pads the value to two decimal places
 * when focus leaves. Each configuration call adds another watcher, so a field is meant to be
 * configured once.
 */
using System.Linq;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Java.Lang;
using KeyEvent = Android.Views.KeyEvent;

using AView = Android.Views.View;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    public static class EditTextExtensions
    {
        public static void ConfigureInputMaskType(this EditText editText, InputMaskType inputMaskType)
        {
            // Email, Decimal, Postcode and SortCode get dedicated setup, Numeric only switches to
            // the number keyboard, and any other value falls back to plain text with no watcher.
            switch (inputMaskType)
            {
                case InputMaskType.Email:
                    ConfigureEmailInputMask(editText);
                    break;
                case InputMaskType.Numeric:
                    editText.InputType = InputTypes.ClassNumber;
                    break;
                case InputMaskType.Decimal:
                    ConfigureDecimalInputMask(editText);
                    break;
                case InputMaskType.Postcode:
                    ConfigurePostcodeInputMask(editText);
                    break;
                case InputMaskType.SortCode:
                    ConfigureSortCodeInputMask(editText);
                    break;
                default:
                    editText.InputType = InputTypes.ClassText;
                    break;
            }
        }

        private static void ConfigureDecimalInputMask(this EditText editText)
        {
            // NumberFlagDecimal lets the keyboard offer a decimal point; the watcher added below
            // still decides which strings are kept.
            editText.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;

            // Assigning OnFocusChangeListener replaces any focus listener already on the field.
            editText.OnFocusChangeListener = new FocusLostListener(OnDecimalEditingComplete);

            editText.AddTextChangedListener(new DecimalInputMask(editText));
        }

        private static void ConfigureSortCodeInputMask(this EditText editText)
        {
            editText.InputType = InputTypes.ClassNumber;
            editText.AddTextChangedListener(new SortCodeInputMask(editText));
            // The key listener accepts only digits and the dash, so the watcher only has to place
            // dashes and never has to strip letters.
            editText.KeyListener = DigitsKeyListener.GetInstance("0123456789-");
        }

        private static void ConfigurePostcodeInputMask(this EditText editText)
        {
            editText.InputType = InputTypes.ClassText;
            editText.AddTextChangedListener(new PostcodeInputMask(editText));
        }

        private static void ConfigureEmailInputMask(this EditText editText) => editText.InputType = InputTypes.TextVariationEmailAddress | InputTypes.ClassText;

        /// <summary>
        /// Runs when a decimal field loses focus and pads the fraction to two digits. "12" becomes
        /// "12.00", and so does "12." because the empty part after the dot is dropped. "12.5"
        /// becomes "12.50", and "12.34" is left as is.
        /// </summary>
        private static void OnDecimalEditingComplete(AView view)
        {
            if (view is EditText editText && editText.Text.IsNotNullOrEmpty())
            {
                string[] parts = editText.Text.Split('.');
                parts = parts.Where(entry => entry.IsNotNullOrEmpty()).ToArray();

                string fractionalValue = parts.Length switch
                {
                    1 => "00",
                    2 when parts[1].Length == 1 => $"{parts[1]}0",
                    _ => parts[1]
                };

                editText.Text = $"{parts[0]}.{fractionalValue}";
            }
        }

        /// <summary>
        /// SetFilters replaces every existing input filter with this single length limit.
        /// </summary>
        private static void SetMaxLength(this EditText editText, int length) => editText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(length) });

        private sealed class DecimalInputMask : BaseInputMask
        {
            public DecimalInputMask(EditText editText) : base(editText)
            {
            }

            protected override void PerformStringManipulation(IEditable editable)
            {
                string output = editable.ToString();

                // Up to ten integer digits, then optionally a dot and up to two fraction digits.
                var regex = new System.Text.RegularExpressions.Regex(@"[0-9]{1,10}(\.[0-9]{0,2})?");

                var matches = regex.Matches(output);
                // The text is kept only when one match covers it whole, so "12.3" passes. "12.345"
                // gives two matches ("12.34" and "5") and ".5" matches only "5", so both restore
                // the text from before the edit. Empty text is allowed so the field can be
                // cleared.
                if (output.IsNullOrEmpty() || (matches.Count == 1 && matches[0].Length == output.Length))
                {
                    UpdateEditText(editable, output);
                }
                else
                {
                    // No cursor is passed here, so UpdateEditText falls back to the position
                    // recorded for the rejected edit and applies it only if it fits the restored
                    // text.
                    UpdateEditText(editable, StartingString);
                }
            }
        }

        /// <summary>
        /// Formats up to six digits as NN-NN-NN, placing dashes after the second and fourth digit
        /// as the user types.
        /// </summary>
        private sealed class SortCodeInputMask : BaseInputMask
        {
            private const int FirstDelimination = 3;
            private const int SecondDelimination = 5;
            private const int MaxLength = 6;
            private const string Deliminator = "-";

            public SortCodeInputMask(EditText editText) : base(editText)
            {
            }

            protected override void PerformStringManipulation(IEditable editable)
            {
                string text = editable.ToString();
                // Deleting a dash alone would just bring it back, so the digit before it goes too.
                bool dashDeleted = CursorPosition > 0 && CursorPosition < StartingString.Length
                    && StartingString.Substring(CursorPosition, 1) == Deliminator
                    && StartingString.Remove(CursorPosition, 1) == text;
                if (dashDeleted)
                {
                    // Example: with "12-34", deleting the dash at index 2 leaves "1234" and
                    // CursorPosition 2. The digit at index 1 is then removed, giving "134", which
                    // reformats to "13-4" with the cursor at 1.
                    text = text.Remove(CursorPosition - 1, 1);
                }
                // Dashes are stripped and re-inserted from scratch, so the layout depends only on
                // the digit count and not on where the user typed.
                string output = text.Replace(Deliminator, string.Empty);
                int cursorPosition = CursorPosition;

                string updatedEditable;

                // Three or four digits get one dash ("1234" becomes "12-34"), and five or six get
                // two ("123456" becomes "12-34-56"). Anything longer is cut to its first six
                // digits before formatting. The cursor moves right by the number of dashes added.
                switch (output.Length)
                {
                    case 0:
                        updatedEditable = string.Empty;
                        break;
                    case var length when length < FirstDelimination:
                        updatedEditable = output;
                        break;
                    case var length when length >= FirstDelimination && length < SecondDelimination:
                        updatedEditable = output.Insert(2, Deliminator);
                        cursorPosition += 1;
                        break;
                    case var length when length <= MaxLength:
                        updatedEditable = output.Insert(2, Deliminator).Insert(5, Deliminator);
                        cursorPosition += 2;
                        break;
                    default:
                        updatedEditable = output.Substring(0, MaxLength).Insert(2, Deliminator).Insert(5, Deliminator);
                        cursorPosition += 2;
                        break;
                }

                if (dashDeleted)
                {
                    // After a dash deletion the cursor goes to where the removed digit was,
                    // overriding the offset added in the switch.
                    cursorPosition = CursorPosition - 1;
                }

                UpdateEditText(editable, updatedEditable, cursorPosition);
            }
        }

        private sealed class PostcodeInputMask : BaseInputMask
        {
            public PostcodeInputMask(EditText editText) : base(editText)
            {
            }

            protected override void PerformStringManipulation(IEditable editable)
            {
                string output = editable.ToString();

                var regex = new System.Text.RegularExpressions.Regex("[a-zA-Z0-9 ]");

                // Only edits that lengthen the text are filtered; deletions and same-length
                // replacements are kept unchanged.
                if (output.Length > StartingString.Length)
                {
                    string regexOutput = "";
                    for (int i = 0; i < output.Length; i++)
                    {
                        string thisChar = output.Substring(i, 1);
                        var matches = regex.Matches(thisChar);
                        // A character is kept only if it is an ASCII letter, digit or space, so
                        // pasting "AB1-2CD" leaves "AB12CD".
                        if (output.IsNullOrEmpty() || matches.Count > 0)
                        {
                            regexOutput += thisChar;
                        }
                    }

                    // The filtered text is capped at eight characters, and anything after them is
                    // dropped.
                    if (regexOutput.Length > 8)
                    {
                        regexOutput = regexOutput.Substring(0, 8);
                    }

                    UpdateEditText(editable, regexOutput);
                }
                else
                {
                    UpdateEditText(editable, output);
                }
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object because ITextWatcher is a Java interface, which only
        /// Java-backed objects can implement.
        /// </summary>
        private abstract class BaseInputMask : Object, ITextWatcher
        {
            /// <summary>
            /// True only while PerformStringManipulation runs. The Clear and Insert in
            /// UpdateEditText fire these callbacks again, and the flag makes them skip, so the
            /// recorded state stays that of the user's edit and the rewrite does not recurse.
            /// </summary>
            private bool _isEditing;
            private readonly EditText _editText;
            /// <summary>
            /// The text as it was before the current user edit, which masks use to detect a deleted
            /// dash, to decide whether the text grew, or to restore rejected input.
            /// </summary>
            protected string StartingString { get; private set; }
            protected int CursorPosition { get; private set; }

            protected BaseInputMask(EditText editText) => _editText = editText;

            public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
            {
                if (!_isEditing)
                {
                    StartingString = s.ToString();
                }
            }

            public void OnTextChanged(ICharSequence s, int start, int before, int count)
            {
                if (!_isEditing)
                {
                    // start + count is the index just after the inserted text: typing one
                    // character at index 3 gives 4. For a pure deletion count is 0, so the value
                    // is the deletion point.
                    CursorPosition = start + count;
                }
            }

            public void AfterTextChanged(IEditable s)
            {
                if (!_isEditing)
                {
                    _isEditing = true;
                    PerformStringManipulation(s);
                    _isEditing = false;
                }
            }

            protected abstract void PerformStringManipulation(IEditable editable);

            /// <summary>
            /// Replaces the whole editable content with updatedText and moves the cursor; for empty
            /// text the field is only cleared and the cursor is left alone.
            /// </summary>
            protected void UpdateEditText(IEditable editable, string updatedText, int cursorPosition = 0)
            {
                editable.Clear();

                if (updatedText.IsNotNullOrEmpty())
                {
                    editable.Insert(0, updatedText);

                    // A cursorPosition of 0 means none was given, so the position recorded for the
                    // user's edit is used; index 0 therefore cannot be requested through this
                    // parameter.
                    int selection = cursorPosition == 0 ? CursorPosition : cursorPosition;

                    // Positions past the end of the new text are skipped, since SetSelection would
                    // throw for them.
                    if (selection <= updatedText.Length)
                    {
                        _editText.SetSelection(selection);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the given action when the keyboard's Done or Next action fires and reports the
        /// event as handled. Other actions return false, so default handling continues.
        /// </summary>
        private sealed class EditorNextActionListener : Object, TextView.IOnEditorActionListener
        {
            private readonly System.Action<AView> _editorNextAction;

            public EditorNextActionListener(System.Action<AView> editorNextAction) => _editorNextAction = editorNextAction;

            public bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e)
            {
                var handled = false;
                if (actionId == ImeAction.Done || actionId == ImeAction.Next)
                {
                    _editorNextAction(v);
                    handled = true;
                }

                return handled;
            }
        }

        private sealed class FocusLostListener : Object, View.IOnFocusChangeListener
        {
            private readonly System.Action<AView> _focusLostAction;

            public FocusLostListener(System.Action<AView> focusLostAction) => _focusLostAction = focusLostAction;

            /// <summary>
            /// Only losing focus triggers the action; gaining focus is ignored.
            /// </summary>
            public void OnFocusChange(AView v, bool hasFocus)
            {
                if (!hasFocus)
                {
                    _focusLostAction(v);
                }
            }
        }
    }
}
