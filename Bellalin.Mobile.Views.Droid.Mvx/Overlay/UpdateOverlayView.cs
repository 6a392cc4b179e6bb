/*
 * Update prompt overlay. It inflates its own layout and fills the icon, header, body and two
 * button titles from UpdateOverlayViewModel. It hooks the two buttons to the base class handlers,
 * which run the positive or negative command and then close the dialog.
 */
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Mvx.Overlay;
using Google.Android.Material.Button;

namespace Bellalin.Mobile.Views.Droid.Mvx.Overlay
{
    public class UpdateOverlayView : BaseOverlayView<UpdateOverlayViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The view shown is the one inflated here; the result of the base call above is
            // discarded.
            View view = inflater.Inflate(Resource.Layout.update_overlay_view, container, false);

            var imageIcon = view.FindViewById<ImageView>(Resource.Id.ImageUpdateOverlayIcon);
            var labelHeader = view.FindViewById<TextView>(Resource.Id.LabelUpdateOverlayHeader);
            var labelBody = view.FindViewById<TextView>(Resource.Id.LabelUpdateOverlayBody);
            var buttonPrimaryAction = view.FindViewById<MaterialButton>(Resource.Id.ButtonUpdateOverlayPositive);
            var buttonCancelAction = view.FindViewById<MaterialButton>(Resource.Id.ButtonUpdateOverlayNegative);

            imageIcon.LoadImageData(ViewModel.ImageData, Context);
            labelHeader.Text = ViewModel.Header;
            labelBody.Text = ViewModel.Body;
            buttonPrimaryAction.Text = ViewModel.PositiveActionTitle;
            // Unsubscribing before subscribing keeps at most one copy of the handler on the
            // button, so one tap starts the primary command only once.
            buttonPrimaryAction.Click -= ButtonPrimaryAction_Click;
            buttonPrimaryAction.Click += ButtonPrimaryAction_Click;

            buttonCancelAction.Text = ViewModel.NegativeActionTitle;
            buttonCancelAction.Click -= ButtonCancelAction_Click;
            buttonCancelAction.Click += ButtonCancelAction_Click;

            return view;
        }
    }
}
