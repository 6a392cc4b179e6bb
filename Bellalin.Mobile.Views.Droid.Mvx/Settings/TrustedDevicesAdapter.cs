/*
 * Adapts a replaceable list of trusted-device view models to a RecyclerView. Setting ViewModels
 * stores the list and refreshes every row, and each row is inflated from the trusted device item
 * layout and filled by a TrustedDeviceViewHolder.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Settings;
using Context = Android.Content.Context;

namespace Bellalin.Mobile.Views.Droid.Mvx.Settings
{
    public class TrustedDevicesAdapter : RecyclerView.Adapter
    {
        private IList<TrustedDeviceListItemViewModel> _viewModels;
        private readonly Context _context;

        /// <summary>
        /// A null list counts as zero items, so the list stays empty until ViewModels is first
        /// assigned.
        /// </summary>
        public override int ItemCount => _viewModels?.Count() ?? 0;

        public IList<TrustedDeviceListItemViewModel> ViewModels
        {
            get => _viewModels;
            set
            {
                _viewModels = value;
                // A full refresh with no per-item diff: every visible row rebinds.
                NotifyDataSetChanged();
            }
        }

        public TrustedDevicesAdapter(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// The cast holds because OnCreateViewHolder creates only TrustedDeviceViewHolder
        /// instances.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ((TrustedDeviceViewHolder)holder).BindViewHolder(_viewModels[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Passing false keeps the inflater from attaching the row, because the RecyclerView
            // attaches it; the parent still supplies the layout params.
            var view = LayoutInflater.From(_context).Inflate(Resource.Layout.trusted_device_item, parent, false);
            return new TrustedDeviceViewHolder(view, _context);
        }
    }
}
