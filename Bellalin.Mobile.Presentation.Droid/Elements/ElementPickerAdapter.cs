/*
 * Supplies string items to a picker, inflating its own drop-down row layout and making the first
 * entry unselectable.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementPickerAdapter : ArrayAdapter<string>
    {
        public ElementPickerAdapter(Context context, int textViewResourceId, IList<string> objects) : base(context,
            textViewResourceId, objects)
        {
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused only when it is a TextView. Otherwise a fresh row is
            // inflated without attaching it to the parent.
            var view = convertView is TextView textView
                ? textView
                : (TextView)LayoutInflater.FromContext(Context)
                    .Inflate(Resource.Layout.element_picker_drop_down_item_view, parent, false);
            view.Text = GetItem(position);

            // Posting queues the multi-line change to run after this call returns.
            view.Post(new Runnable(() => { view.SetSingleLine(false); }));

            return view;
        }

        /// <summary>
        /// Position zero is always disabled, and other positions follow the base adapter.
        /// </summary>
        public override bool IsEnabled(int position) => position != 0 && base.IsEnabled(position);
    }
}
