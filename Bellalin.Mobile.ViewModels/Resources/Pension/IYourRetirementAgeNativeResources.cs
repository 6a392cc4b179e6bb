/*
 * Declares the read-only text for a retirement age page. It covers header formats, protected
 * rights headings and descriptions, four titled sections with a link on the fourth, a retirement
 * information popup built from several parts, and a button caption.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
	public interface IYourRetirementAgeNativeResources
	{
		string HeaderTextFormat { get; }
		string HeaderAgeFormat { get; }
		string NprFprHeaderText { get; }
		string NonProtectedRightsText { get; }
		string NonProtectedRightsDescriptionText { get; }
		string FormerProtectedRightsText { get; }
		string FormerProtectedRightsDescriptionText { get; }
		string ProtectedRightsFormat { get; }
		string Section1Title { get; }
		string Section1Body { get; }
		string Section2Title { get; }
		string Section2Body { get; }
		string Section3Title { get; }
		string Section3Body { get; }
		string Section4Title { get; }
		string Section4Body { get; }
		string Section4BodyLinkText { get; }
		string RetirementInformationPopupTitle { get; }
		/// <summary>
		/// The popup body comes in two parts, the second a Format member, plus two separate text
		/// members for the tools it names.
		/// </summary>
		string RetirementInformationPopupBodyPart1Text { get; }
		string RetirementInformationPopupBodyPart2Format { get; }
		string RetirementInformationPopupRetirementForecasterText { get; }
		string RetirementInformationPopupRetirementPlannerText { get; }
		string ButtonText { get; }
	}
}
