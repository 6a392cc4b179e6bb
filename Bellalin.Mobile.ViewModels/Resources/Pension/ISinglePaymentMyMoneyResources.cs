/*
 * Declares the read-only text for a payment introduction: a title, an intro and four stages, each
 * given as a title and description pair.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
	public interface ISinglePaymentMyMoneyResources
    {
        string MakePaymentTitle { get; }
        string MakePaymentIntro { get; }

        string StageOneTitle { get; }
        string StageOneDescription { get; }
        string StageTwoTitle { get; }
        string StageTwoDescription { get; }
        string StageThreeTitle { get; }
        string StageThreeDescription { get; }
        string StageFourTitle { get; }
        string StageFourDescription { get; }
    }
}
