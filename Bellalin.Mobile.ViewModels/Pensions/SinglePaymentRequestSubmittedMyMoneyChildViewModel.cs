/*
 * Builds the content of the screen shown after a single payment request is submitted: a header
 * image from the server plus four stage rows and a Done button. The constructor only stores the
 * session repository and server configuration; SetUp does all the work and must run before any
 * property is read, since each property stays null until then. SetUp reads the stored payment
 * session once and puts its destination email address into the stage three text. The Done button
 * runs whatever command the caller passes in.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// The view model repsonisble for My Money Single Payment Request Submitted screen
    /// </summary>
    public class SinglePaymentRequestSubmittedMyMoneyChildViewModel : BaseChildViewModel, ISinglePaymentRequestSubmittedMyMoneyChildViewModel
    {
        /// <summary>
        /// Relative path, joined to ServerConfiguration.ContentBaseUrl in SetUp to form the remote
        /// header image address.
        /// </summary>
        private const string HeaderImageUrl = "shared/mobile/solsavia/high-five.png";
        /// <summary>
        /// Names of local image assets, one for each of the four stage rows, wrapped with
        /// ImageSource.Local.
        /// </summary>
        private const string ImageTellUsDetails = "icon_tell_us_details";
        private const string ImageReviewPayment = "icon_review_payment";
        private const string ImageSendEmail = "icon_send_email";
        private const string ImageMakeThePayment = "icon_make_payment";
            
        /// <summary>
        /// Supplies the SinglePaymentSession whose DestinationEmailAddress fills the stage three
        /// row.
        /// </summary>
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Assigned only in SetUp, like every view model property below.
        /// </summary>
        public ImageData HeaderImageData
        {
            get;
            private set;
        }

        public ElementImageTextViewModel StageOneViewModel
        {
            get;
            private set;
        }

        public ElementImageTextViewModel StageTwoViewModel
        {
            get;
            private set;
        }
        public ElementImageTextViewModel StageThreeViewModel
        {
            get;
            private set;
        }
        public ElementImageTextViewModel StageFourViewModel
        {
            get;
            private set;
        }
        public ElementActionViewModel DoneViewModel
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SinglePaymentRequestSubmittedMyMoneyChildViewModel"/>
        /// </summary>
        public SinglePaymentRequestSubmittedMyMoneyChildViewModel(ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            ServerConfiguration serverConfig
           )
        {
            _sessionRepository = sessionRepository;
            _serverConfig = serverConfig;
        }


        /// <summary>
        /// Set up of <see cref="SinglePaymentRequestSubmittedMyMoneyChildViewModel"/>
        /// </summary>
        public void SetUp(IAsyncCommand<string> doneCommand)
        {
            // A session must already be stored: if Get returns null, reading
            // DestinationEmailAddress below throws a NullReferenceException.
            var session = _sessionRepository.Get<SinglePaymentSession>();
            // CreateUri combines the base URL and the relative path, and AbsoluteUri turns the
            // result into the string that ImageData takes.
            var imageData = UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, HeaderImageUrl).AbsoluteUri;
            // The stage three resource text is a format string, and the email address fills its
            // placeholder.
            var stageThreeFormat = string.Format(SinglePaymentsRequestSubmittedMyMoneyStrings.StageThreeContentFormat, session.DestinationEmailAddress);
            // Only the stage three row gets this list, and it holds the same address that was
            // placed in its text.
            var emailDestination = new List<string> {session.DestinationEmailAddress};

            HeaderImageData = new ImageData(ImageSource.Remote, imageData);

            StageOneViewModel = new ElementImageTextViewModel(new ImageData(ImageSource.Local, ImageTellUsDetails), SinglePaymentsRequestSubmittedMyMoneyStrings.StageOneContent, ElementTextStyle.SubBodyDoc, leadingImageSize: LeadingImageSize.Small);
            StageTwoViewModel = new ElementImageTextViewModel(new ImageData(ImageSource.Local, ImageReviewPayment), SinglePaymentsRequestSubmittedMyMoneyStrings.StageTwoContent, ElementTextStyle.SubBodyDoc, leadingImageSize: LeadingImageSize.Small);
            // Unlike the other three rows, this one uses the formatted text and also receives the
            // email list.
            StageThreeViewModel = new ElementImageTextViewModel(new ImageData(ImageSource.Local, ImageSendEmail), stageThreeFormat, ElementTextStyle.SubBodyDoc, emailDestination, leadingImageSize: LeadingImageSize.Small);
            StageFourViewModel = new ElementImageTextViewModel(new ImageData(ImageSource.Local, ImageMakeThePayment), SinglePaymentsRequestSubmittedMyMoneyStrings.StageFourContent, ElementTextStyle.SubBodyDoc, leadingImageSize: LeadingImageSize.Small);
            
            // The command is stored here and not run by this class, so the caller decides what
            // Done does.
            DoneViewModel  = new ElementActionViewModel(doneCommand,CallToActionStyleType.BlueSmall,SinglePaymentsRequestSubmittedMyMoneyStrings.ButtonDone, textStyle: ElementTextStyle.SubBodyDoc);
        }
    }
}
