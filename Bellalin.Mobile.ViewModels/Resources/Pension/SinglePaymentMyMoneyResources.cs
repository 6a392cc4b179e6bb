/*
 * Gives view models the texts of a single payment flow through ISinglePaymentMyMoneyResources: an
 * opening title and intro, then four stages that each have a title and a description. The class
 * has no fields, so every instance returns the same texts and one instance can be shared by any
 * number of screens.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    /// <summary>
    /// Reads each text from SinglePaymentMyMoneyStrings on every access, so the current UI culture decides it.
    /// </summary>
    public class SinglePaymentMyMoneyResources : ISinglePaymentMyMoneyResources
    {
        public string MakePaymentTitle => SinglePaymentMyMoneyStrings.MakePaymentTitle;
        public string MakePaymentIntro => SinglePaymentMyMoneyStrings.MakePaymentIntro;
        public string StageOneTitle => SinglePaymentMyMoneyStrings.StageOneTitle;
        public string StageOneDescription => SinglePaymentMyMoneyStrings.StageOneDescription;
        public string StageTwoTitle => SinglePaymentMyMoneyStrings.StageTwoTitle;
        public string StageTwoDescription => SinglePaymentMyMoneyStrings.StageTwoDescription;
        public string StageThreeTitle => SinglePaymentMyMoneyStrings.StageThreeTitle;
        public string StageThreeDescription => SinglePaymentMyMoneyStrings.StageThreeDescription;
        public string StageFourTitle => SinglePaymentMyMoneyStrings.StageFourTitle;
        public string StageFourDescription => SinglePaymentMyMoneyStrings.StageFourDescription;
    }
}
