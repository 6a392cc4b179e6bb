/*
 * Maps a ServiceError to a domain Error; the generic constraint admits only ServiceError or types
 * derived from it.
 */
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Services;

namespace Bellalin.Mobile.Behaviors.Errors
{
    public interface IServiceToDomainErrorMapper
    {
        Error MapServiceError<TServiceError>(TServiceError serviceError)
            where TServiceError : ServiceError;
    }
}
