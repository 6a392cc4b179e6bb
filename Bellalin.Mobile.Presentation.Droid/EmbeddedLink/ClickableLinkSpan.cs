/*
 * A clickable text span that runs an async command when tapped and restyles its text with an
 * optional colour, an underline setting and a typeface.
 */
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Bellalin.Mobile.Application.Support.Async.Command;
using Android.App;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.EmbeddedLink
{
    public class ClickableLinkSpan : ClickableSpan
    {
        private readonly IAsyncCommand _linkCommand;
        private readonly int _linkColorResource;
        private readonly bool _showUnderline;
        private readonly FontStyle _fontStyle;

        public ClickableLinkSpan(IAsyncCommand linkCommand, int linkColorResource = default, bool showUnderline = true, FontStyle fontStyle = FontStyle.XSmall)
        {
            _linkCommand = linkCommand;
            _linkColorResource = linkColorResource;
            _showUnderline = showUnderline;
            _fontStyle = fontStyle;
        }

        /// <summary>
        /// The command is started and not awaited, so the tap handler returns at once. A null
        /// command makes the tap do nothing.
        /// </summary>
        public override void OnClick(View widget)
        {
            _linkCommand?.ExecuteAsync().ConfigureAwait(false);
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            base.UpdateDrawState(ds);
            // A resource id of 0, the default, keeps the link colour that the base span applied.
            if (_linkColorResource > 0)
            {
                ds.Color = Android.App.Application.Context.Resources.GetCompatColor(_linkColorResource);
            }
            ds.UnderlineText = _showUnderline;
            ds.SetTypeface(_fontStyle.GetTypeface());
        }
    }
}
