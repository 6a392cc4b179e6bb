/*
 * Describes the screen shown once a MyMoney single-payment request is submitted. It has a header
 * image, four staged image-and-text elements, and a done action whose command SetUp receives.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface ISinglePaymentRequestSubmittedMyMoneyChildViewModel
	{
		void SetUp(IAsyncCommand<string> doneCommand);
		ImageData HeaderImageData { get; }
		ElementImageTextViewModel StageOneViewModel { get; }
		ElementImageTextViewModel StageTwoViewModel { get; }
		ElementImageTextViewModel StageThreeViewModel { get; }
		ElementImageTextViewModel StageFourViewModel { get; }
		ElementActionViewModel DoneViewModel { get; }
    }
}
