/*
 * Material text input layout that adds the state_error drawable state whenever a non-empty error
 * is set, so state-list drawables can restyle the field while it shows an error.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Google.Android.Material.TextField;

namespace Bellalin.Mobile.Presentation.Droid.Controls
{
    public class ValidatedTextField : TextInputLayout
    {
        private bool _errorState = false;

        //Workaround for issue https://bugzilla.xamarin.com/show_bug.cgi?id=44829
        private readonly int[] ErrorState = { Resource.Attribute.state_error };

        public override Java.Lang.ICharSequence ErrorFormatted
        {
            get => base.ErrorFormatted;
            set
            {
                // TextUtils.IsEmpty is true only for null or zero length, so any other text, even
                // whitespace, counts as an error.
                _errorState = !TextUtils.IsEmpty(value);
                base.ErrorFormatted = null;
                // The drawable state is rebuilt between clearing and reapplying the error, so
                // OnCreateDrawableState already sees the new _errorState when the error text is
                // set.
                RefreshDrawableState();
                base.ErrorFormatted = value;
            }
        }

        public ValidatedTextField(Context context) : base(context)
        {
        }

        public ValidatedTextField(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ValidatedTextField(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ValidatedTextField(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int[] OnCreateDrawableState(int extraSpace)
        {
            // Per documentation state added needs to count against extra space
            var currentDrawableStates = base.OnCreateDrawableState(extraSpace + 1);
            // The merge fills the extra slot reserved above; without the +1 the array would have
            // no room for state_error.
            if (_errorState)
                MergeDrawableStates(currentDrawableStates, ErrorState);

            return currentDrawableStates;
        }
    }
}
