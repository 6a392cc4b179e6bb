/*
 * Shows the delete-account success screen: a success icon, a title and detail text from
 * DeleteAccountStrings, and a close action bound to the view model's continue action. Each
 * constructor chains to the four-argument one, which inflates the layout and looks up the four
 * views; SetUp then fills them and must come after construction.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Support;

namespace Bellalin.Mobile.Views.Droid.Mvx.Support
{
    public class DeleteAccountSuccessChildView : LinearLayout
    {
        /// <summary>
        /// Image name passed to LoadImage when SetUp runs.
        /// </summary>
        private const string SuccessIconName = "icon_success";

        private readonly ImageView _imageSuccess;
        private readonly TextView _labelTitle;
        private readonly ElementActionView _buttonClose;
        private readonly TextView _labelDetailText;

        public DeleteAccountSuccessChildView(Context context)
            : this(context, null) { }

        public DeleteAccountSuccessChildView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0) { }

        public DeleteAccountSuccessChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0) { }

        public DeleteAccountSuccessChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflating into this view must come before the lookups, which search its children.
            Inflate(context, Resource.Layout.delete_account_success_child_view, this);

            _imageSuccess = FindViewById<ImageView>(Resource.Id.SuccessImage);
            _labelTitle = FindViewById<TextView>(Resource.Id.TitleTextView);
            _labelDetailText = FindViewById<TextView>(Resource.Id.DetailTextView);
            _buttonClose = FindViewById<ElementActionView>(Resource.Id.CloseAction);
        }

        /// <summary>
        /// Each call reloads the icon and sets the texts again; only the close button is linked
        /// through the binding builder, to ContinueActionViewModel.
        /// </summary>
        public void SetUp(IDeleteAccountSuccessChildViewModel viewModel, IBindingBuilder bindingBuilder)
        {
            _imageSuccess.LoadImage(SuccessIconName);
            _labelTitle.Text = ViewModels.Resources.Support.DeleteAccountStrings.DeleteAccountSuccessText;
            _labelDetailText.Text = ViewModels.Resources.Support.DeleteAccountStrings.DeleteAccountSuccessDetailText;

            bindingBuilder.Using<ElementActionView, IDeleteAccountSuccessChildViewModel>()
                .Bind(_buttonClose)
                .To(viewModel, x => x.ContinueActionViewModel)
                .Apply();
        }
    }
}
