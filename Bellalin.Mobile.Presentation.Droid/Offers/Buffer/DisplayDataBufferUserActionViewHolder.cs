/*
 * Binds a row that holds only an action button: the button is found once, and each bind passes the
 * row's user action to its SetUp; the holder keeps no other state.
 */
using Android.Views;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferUserActionViewHolder : BaseViewHolder<BufferUserActionDisplayData>
    {
        private readonly ElementActionView _buttonUserAction;
        
        public DisplayDataBufferUserActionViewHolder(View view) : base(view)
        {
            _buttonUserAction = view.FindViewById<ElementActionView>(Resource.Id.ButtonUserAction);
        }

        public override void BindViewHolder(BufferUserActionDisplayData dataSource)
        {
            _buttonUserAction.SetUp(dataSource.UserAction);
        }
    }
}
