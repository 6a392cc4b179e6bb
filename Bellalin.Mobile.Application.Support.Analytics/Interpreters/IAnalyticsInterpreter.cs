/*
 * Pairs a support check with converting an object into an AnalyticsTag.
 */
namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
	public interface IAnalyticsInterpreter
	{
		bool CanInterpret(object toInterpret);
		AnalyticsTag Interpret(object toInterpret);
	}
}
