/*
 * Journey error kinds; each of the three trailing names aliases an earlier error.
 */
namespace Bellalin.Mobile.Models.Quotes
{
    public enum QuoteJourneyError
    {
        Unknown,
        CommunicationError,
        AuthenticationError,
        ParseError,
        AuthenticationFailure = AuthenticationError,
        ConnectionFailure = CommunicationError,
        ResultParsingFailure = ParseError
    }
}
