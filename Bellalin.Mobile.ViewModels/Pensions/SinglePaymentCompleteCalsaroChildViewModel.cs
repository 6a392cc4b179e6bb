/*
 * Builds the confirmation screen shown after a single pension payment completes, reading the
 * stored payment session and the customer profile. SetUp must run before the view binds to the
 * screen: it chooses the Bacs or card wording, puts the customer's email into the confirmation
 * message, creates the bank details command, resolves the header image and wraps the caller's
 * close command in a button. The bank details popup reads the session again each time it opens.
 * Its copyable rows each get their own command, which copies that row's text to the clipboard and
 * then shows a short notification.
 */
namespace Bellalin.Mobile.ViewModels.Pensions
{
  using Application.Support.Async.Command;
  using Application.Support.Bus;
  using Application.Support.Configuration.Models;
  using Application.Support.Extensions;
  using Application.Support.Resource;
  using Bellalin.Mobile.Components.Clipboard;
  using Bellalin.Mobile.Presentation.Details.ViewModels;
  using Bellalin.Mobile.Presentation.Popup;
  using Bellalin.Mobile.Presentation.Popup.ViewModels;
  using Bellalin.Mobile.Presentation.TransientNotification;
  using System;
  using System.Collections.Generic;
  using System.Threading.Tasks;
  using Models.Customer;
  using Models.Pension;
  using Presentation.Elements;
  using Repositories;
  using Resources.Pension;
  using Resources;

  public class SinglePaymentCompleteCalsaroChildViewModel : BaseChildViewModel, ISinglePaymentCompleteCalsaroChildViewModel
  {
    /// <summary>
    /// Relative path, joined to the configured content base URL in SetUp to form the remote header
    /// image address.
    /// </summary>
    private const string HeaderImageUrl = "shared/mobile/solsavia/high-five.png";
    /// <summary>
    /// Name of the local icon shown beside each copyable row in the bank details popup.
    /// </summary>
    private const string CopyImageName = "icon_copy";

    private readonly ServerConfiguration _serverConfig;
    private readonly IBasicRepository<Customer> _customerRepository;
    private readonly ISimplePopupPresenter _simplePopupPresenter;
    private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
    private readonly IClipboardComponent _clipboardComponent;
    private readonly ITransientNotificationPresenter _transientNotificationPresenter;

    /// <summary>
    /// This field and the one below it are set through SetPropertyIfChanged, so the view is only
    /// notified when a value really changes.
    /// </summary>
    private ImageData _mainImageData;
    private ElementActionViewModel _closeActionViewModel;

    public SinglePaymentCompleteCalsaroChildViewModel(ServerConfiguration serverConfig,
      IBasicRepository<Customer> customerRepository, ISimplePopupPresenter simplePopupPresenter, ISynchronousBasicRepository<SinglePaymentSession> sessionRepository, IClipboardComponent clipboardComponent, ITransientNotificationPresenter transientNotificationPresenter)
    {
      _serverConfig = serverConfig;
      _customerRepository = customerRepository;
      _simplePopupPresenter = simplePopupPresenter;
      _sessionRepository = sessionRepository;
      _clipboardComponent = clipboardComponent;
      _transientNotificationPresenter = transientNotificationPresenter;
    }

    public ImageData MainImageData
    {
      get { return _mainImageData; }
      private set { SetPropertyIfChanged(ref _mainImageData, value); }
    }

    /// <summary>
    /// Item1 is the formatted sentence and Item2 is the bare email address; it stays null until
    /// SetUp has run.
    /// </summary>
    public ValueTuple<string, string>? ConfirmationEmailMessage { get; private set; }
    public bool ShowSendPaymentMessage { get; private set; }
    /// <summary>
    /// This and the other auto-properties are set once in SetUp without any change notification, so
    /// they are only correct once SetUp has finished.
    /// </summary>
    public IAsyncCommand ShowBankDetailsCommand { get; private set; }
    public string TransactionCompletionDisclaimer { get; private set; }

    public ElementActionViewModel CloseActionViewModel
    {
      get { return _closeActionViewModel; }
      private set { SetPropertyIfChanged(ref _closeActionViewModel, value); }
    }

    /// <summary>
    /// Every property of the screen depends on this call; ShowBankDetailsCommand and
    /// CloseActionViewModel stay null until it runs.
    /// </summary>
    public void SetUp(IAsyncCommand<string> closeCommand)
    {
      var paymentResponse = _sessionRepository.Get<SinglePaymentSession>();
      // Waits synchronously for the asynchronous repository, so the thread calling SetUp is held
      // until the customer is loaded.
      var customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();

      // Every payment method other than Bacs falls into the card branch, which hides the
      // send-payment message and uses the card disclaimer.
      if (paymentResponse.PaymentMethod == PaymentMethod.Bacs)
      {
        // The email address fills the format string and is also kept on its own in the tuple's
        // second item.
        ConfirmationEmailMessage = (string.Format(SinglePaymentCompleteCalsaroStrings.BacsPaymentConfirmationMessageFormat, customer.Profile.Email), customer.Profile.Email);
        ShowSendPaymentMessage = true;
        TransactionCompletionDisclaimer = SinglePaymentCompleteCalsaroStrings.BacsTransactionDisclaimer;
      }
      else
      {
        ConfirmationEmailMessage = (string.Format(SinglePaymentCompleteCalsaroStrings.CardPaymentConfirmationMessageFormat, customer.Profile.Email), customer.Profile.Email);
        ShowSendPaymentMessage = false;
        TransactionCompletionDisclaimer = SinglePaymentCompleteCalsaroStrings.CardTransactionDisclaimer;
      }
      
      // The command is built here rather than in the constructor, so it only exists after SetUp.
      ShowBankDetailsCommand = new NonMvvmCrossAsyncCommand(ShowBankDetails);

      // UriConcatenator joins the content base URL with the relative image path, and the absolute
      // form of the result is handed to the image as its remote location.
      var mainImageUri = UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, HeaderImageUrl);
      MainImageData = new ImageData(ImageSource.Remote, imageLocation: mainImageUri.AbsoluteUri);

      // Tapping this button runs the command supplied by the caller; this class adds no behaviour
      // of its own to closing.
      CloseActionViewModel = new ElementActionViewModel(
         closeCommand,
         CallToActionStyleType.Stand,
         SinglePaymentCompleteCalsaroStrings.CloseButtonTitle, null,
         ElementTextStyle.BaseBoldAccent, null, null);

    }

    private Task ShowBankDetails()
    {
      // Reading the session on every open means the popup shows the session as it is now, not as
      // it was during SetUp.
      var paymentResponse = _sessionRepository.Get<SinglePaymentSession>();

      // Rows appear in this order: title, total, account name, payment reference, account number
      // and sort code, with dividers between them. Only the last three rows get a copy action.
      var popup = new ElementBasedAlertViewModel
      {
        ElementViewModels = new List<ElementViewModel>
        {                   
          new ElementTextViewModel(SinglePaymentCompleteCalsaroStrings.BankDetailsPopupTitle, ElementTextStyle.BaseBold),
          new ElementDividerViewModel(ElementMargins.MakeAll().None().AndTop().Internal()),
          new ElementTitleValueWithActionViewModel(SinglePaymentInAppCommonStrings.TotalToPayTitle,
            paymentResponse.PaymentAmount.ToCurrencyString()),
          new ElementDividerViewModel(ElementMargins.MakeLeftRight().External().AndTopBottom().None()),
          new ElementTitleValueWithActionViewModel(SinglePaymentInAppCommonStrings.AccountNameTitle,
            paymentResponse.Beneficiary),
          new ElementDividerViewModel(ElementMargins.MakeLeftRight().External().AndTopBottom().None()),
          new ElementTitleValueWithActionViewModel(SinglePaymentInAppCommonStrings.PaymentReferenceTitle,
            paymentResponse.UniqueAccountReference, CreateCopyAction(paymentResponse.UniqueAccountReference), null, CommonStrings.Copy),
          new ElementDividerViewModel(ElementMargins.MakeLeftRight().External().AndTopBottom().None()),
          new ElementTitleValueWithActionViewModel(
            SinglePaymentInAppCommonStrings.AccountNumberTitle, paymentResponse.AccountNumber, CreateCopyAction(paymentResponse.AccountNumber?.Replace("-", string.Empty)), null, CommonStrings.Copy),                        
          new ElementDividerViewModel(ElementMargins.MakeLeftRight().External().AndTopBottom().None()),
          new ElementTitleValueWithActionViewModel(
            SinglePaymentInAppCommonStrings.SortCodeTitle, paymentResponse.SortCode, CreateCopyAction(paymentResponse.SortCode?.Replace("-", string.Empty)), null, CommonStrings.Copy),
          new ElementDividerViewModel(ElementMargins.MakeAll().None().AndBottom().Internal())
        },
        NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null)
      };

      _simplePopupPresenter.ShowElementBasedAlert(popup);

      // The popup is shown without waiting on anything, so the command completes straight away.
      return Task.CompletedTask;
    }

    /// <summary>
    /// Each call creates a new command bound to its own text, so each row copies only its own
    /// value.
    /// </summary>
    private Tuple<ImageData, IAsyncCommand> CreateCopyAction(string text)
    {
      var copyImage = new ImageData(ImageSource.Local, imageLocation: CopyImageName);
      // If the account number or sort code was null, the ?. above passes null here as the text to
      // copy.
      var copyCommand = new NonMvvmCrossAsyncCommand(() => PerformCopy(text));
      return new Tuple<ImageData, IAsyncCommand>(copyImage, copyCommand);
    }

    private Task PerformCopy(string text)
    {
      // Hyphens are removed from the account number and sort code before they reach here, so a
      // sort code shown as "12-34-56" is copied as "123456" and pastes straight into a banking
      // app. The payment reference is copied exactly as shown.
      _clipboardComponent.CopyToClipboard(text);

      // The confirmation is shown for the short duration after each copy, whichever row was
      // tapped.
      var viewModel = new TransientNotificationViewModel(SinglePaymentInAppCommonStrings.CopiedToClipboardConfirmation,
        TransientNotificationDuration.Short);

      _transientNotificationPresenter.Present(viewModel);

      return Task.CompletedTask;
    }
  }
}
