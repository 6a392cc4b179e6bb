/*
 * Shows the completion step of a single payment: an image, an all-done title, a confirmation email
 * message, an optional bank details link, a disclaimer and a close button. The constructor
 * inflates the layout and caches each child. SetUp then fills the children from the view model and
 * the strings resource, and binds the close button to its action view model. The bank details link
 * is hidden unless ShowSendPaymentMessage is true.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class SinglePaymentCompleteCalsaroChildView : ConstraintLayout
    {
        private readonly ImageView _imageMainHighFive;
        private readonly TextView _labelAllDone;
        private readonly TextView _labelConfirmationEmailMessage;
        private readonly TextView _labelBankDetailsLink;
        private readonly TextView _labelTransactionDisclaimer;
        private readonly ElementActionView _buttonClose;

        public SinglePaymentCompleteCalsaroChildView(Context context) : this(context, null)
        {

        }

        public SinglePaymentCompleteCalsaroChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {

        }

        public SinglePaymentCompleteCalsaroChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {

        }

        public SinglePaymentCompleteCalsaroChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.single_payment_complete_calsaro_child_view, this);

            _imageMainHighFive = FindViewById<ImageView>(Resource.Id.ImageHighFive);
            _labelAllDone = FindViewById<TextView>(Resource.Id.LabelAllDone);
            // Centring is set in code at construction, before SetUp assigns any text.
            _labelAllDone.Gravity = GravityFlags.CenterHorizontal;

            _labelConfirmationEmailMessage = FindViewById<TextView>(Resource.Id.LabelConfirmationEmail);

            _labelBankDetailsLink = FindViewById<TextView>(Resource.Id.LabelBankDetailsLink);
            _labelTransactionDisclaimer = FindViewById<TextView>(Resource.Id.LabelTransactionCompletionDisclaimer);
            _buttonClose = FindViewById<ElementActionView>(Resource.Id.ButtonCloseSinglePayment);
        }


        public void SetUp(ISinglePaymentCompleteCalsaroChildViewModel childViewModel, IBindingBuilder bindingBuilder)
        {
            // The image, the title and the disclaimer are assigned once here and are not bound, so
            // later view model changes do not reach them.
            _imageMainHighFive.LoadImageData(childViewModel.MainImageData, Context);
            _labelAllDone.Text = SinglePaymentCompleteCalsaroStrings.AllDoneTitle;
            _labelTransactionDisclaimer.Text = childViewModel.TransactionCompletionDisclaimer;
            // The confirmation text is the first item of the view model's tuple and gets an empty
            // command list, so no part of it is tied to a command. The tuple's second item is
            // passed as the only entry of the string list.
            _labelConfirmationEmailMessage.SetUpMultiClickableTextView(childViewModel.ConfirmationEmailMessage.Value.Item1, new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>>(), new System.Collections.Generic.List<string>() { childViewModel.ConfirmationEmailMessage.Value.Item2 });

            // Here the command list has one pair, which maps the link text string to
            // ShowBankDetailsCommand, with TextTertiary as the link colour.
            _labelBankDetailsLink.SetUpMultiClickableTextView(SinglePaymentCompleteCalsaroStrings.BankDetailsMessage,
                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>>() { new System.Collections.Generic.KeyValuePair<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>(SinglePaymentCompleteCalsaroStrings.BankDetailsLinkText, childViewModel.ShowBankDetailsCommand) },
                linkTextColor: Resource.Color.TextTertiary);

            // The link uses Gone rather than Invisible, so when hidden it takes no space in the
            // layout.
            _labelBankDetailsLink.Visibility = childViewModel.ShowSendPaymentMessage ? ViewStates.Visible : ViewStates.Gone;

            bindingBuilder.Using<ElementActionView, ISinglePaymentCompleteCalsaroChildViewModel>().Bind(_buttonClose).To(childViewModel, (vm => vm.CloseActionViewModel)).Apply();
        }
    }
}
