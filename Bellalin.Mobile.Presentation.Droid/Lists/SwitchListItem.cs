/*
 * Shows a labelled switch row bound to an InputSwitchDisplayData and reports user toggles back
 * through that data's OnInput callback. SetUp stores the data and sets the switch state and text,
 * and the change handler forwards the new checked value together with the stored data.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.ViewModels.DisplayData;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Lists
{
    [Register("Bellalin.Mobile.Presentation.Droid.Lists.SwitchListItem")]
    public class SwitchListItem : ConstraintLayout
    {
        private InputSwitchDisplayData _displayData;
        private readonly SwitchCompat _switchListItem;

        public SwitchListItem(Context context) : this(context, null)
        {
        }

        public SwitchListItem(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public SwitchListItem(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Inflate(Context, Resource.Layout.switch_list_item, this);

            _switchListItem = FindViewById<SwitchCompat>(Resource.Id.SwitchListItem);
        }

        public void SetUp(InputSwitchDisplayData displayData)
        {
            _displayData = displayData;

            // The handler is detached while Checked is set, so setting the initial state does not
            // fire OnInput; reattaching afterwards also keeps a single subscription across
            // repeated SetUp calls.
            _switchListItem.CheckedChange -= SwitchListItemOnCheckedChange;
            // CachedState wins over SwitchState; for example CachedState null and SwitchState true
            // gives checked, and both null gives unchecked.
            _switchListItem.Checked = displayData.CachedState ?? displayData.SwitchState ?? false;
            _switchListItem.CheckedChange += SwitchListItemOnCheckedChange;
            _switchListItem.Text = displayData.Text;
        }

        private void SwitchListItemOnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            _displayData.OnInput?.Invoke(_displayData, e.IsChecked);
        }
    }
}
