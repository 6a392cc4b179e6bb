/*
 * Maps a forgotten-username response to a service result by matching its status text against three
 * known values, falling back to UnexpectedError.
 */
namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    using System.Collections.Generic;
    using Application.Support.Error;
    using Application.Support.Error.Exception;
    using Application.Support.Extensions;
    using Http.Response;
    using Bellalin.Mobile.Models.Authentication;

    public class ForgottenUsernameResponseMapper : IRestServiceResponseMapper<ForgottenUsernameResponse, ForgottenUsernameResult>
    {
        private const string Success = "Success";
        private const string NotFound = "NotFound";
        private const string NotRegistered = "NotRegistered";

        private static readonly IDictionary<string, ForgottenUsernameStatus> StatusMappings =
            new Dictionary<string, ForgottenUsernameStatus>
            {
                {Success, ForgottenUsernameStatus.Success},
                {NotFound, ForgottenUsernameStatus.NotFound},
                {NotRegistered, ForgottenUsernameStatus.NotRegistered}
            };

        public ServiceResult<ForgottenUsernameResult> Map(ForgottenUsernameResponse response)
        {
            Throw.IfNull(response, "response");

            // The match is exact and case-sensitive, so "success" in lower case maps to
            // UnexpectedError. A "Success" status that comes without a username is also downgraded
            // to UnexpectedError, because a success is only usable with a name.
            var status = StatusMappings.TryGetValue(response.UsernameStatus, out var mappedStatus) && !(response.UsernameStatus == Success && response.Username.IsNullOrEmpty())
                ? mappedStatus
                : ForgottenUsernameStatus.UnexpectedError;

            // The username is passed through for every status, not only for Success.
            return new ServiceResult<ForgottenUsernameResult>(new ForgottenUsernameResult(status, response.Username));
        }
    }
}
