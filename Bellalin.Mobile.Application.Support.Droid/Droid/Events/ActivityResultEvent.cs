using Android.App;
using Android.Content;

namespace Bellalin.Mobile.Application.Support.Droid.Events
{
    /// <summary>
    /// An activity's result, published on the event bus by the view that received it.
    /// </summary>
    public class ActivityResultEvent
    {
        public int RequestCode { get; }

        public Result ResultCode { get; }

        public Intent Data { get; }

        public ActivityResultEvent(int requestCode, Result resultCode, Intent data)
        {
            RequestCode = requestCode;
            ResultCode = resultCode;
            Data = data;
        }
    }
}
