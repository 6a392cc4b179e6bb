/*
 * Binds the buffer header: a large image looked up by resource name, a rounded product icon set by
 * name, and a title. The context from the constructor is kept only to resolve the header drawable
 * by name on each bind.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Droid.Icon;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferHeaderViewHolder : BaseViewHolder<BufferHeaderDisplayData>
    {
        private readonly ImageView _imageProductHeaderImage;
        private readonly RoundedIconView _imageProductIcon;
        private readonly TextView _labelHeaderTitle;
        private readonly Context _context;

        public DisplayDataBufferHeaderViewHolder(View view, Context context) : base(view)
        {
            _context = context;
            _imageProductHeaderImage = view.FindViewById<ImageView>(Resource.Id.ImageProductHeaderImage);
            _imageProductIcon = view.FindViewById<RoundedIconView>(Resource.Id.ImageProductIcon);
            _labelHeaderTitle = view.FindViewById<TextView>(Resource.Id.LabelHeaderTitle);
        }

        public override void BindViewHolder(BufferHeaderDisplayData dataSource)
        {
            // When no drawable matches HeaderImageName, the image view keeps whatever it showed
            // before, which for a recycled holder is the previous row's header.
            if (_context.Resources.TryGetDrawableByName(_context, dataSource.HeaderImageName, out var headerImageDrawable))
            {
                _imageProductHeaderImage.SetImageDrawable(headerImageDrawable);
            }

            _imageProductIcon.SetIconImage(dataSource.IconImageName);
            _labelHeaderTitle.Text = dataSource.Title;
        }
    }
}
