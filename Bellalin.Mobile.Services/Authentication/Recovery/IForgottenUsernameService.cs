/*
 * Contract for recovering a forgotten username from first name, last name, date of birth and
 * postcode, returning a ForgottenUsernameResult in a service result.
 */
using System.Threading.Tasks;
using System;
using System.Threading;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    public interface IForgottenUsernameService
    {
        Task<ServiceResult<ForgottenUsernameResult>> ForgottenUsername(
            string firstName,
            string lastName,
            DateTime dateOfBirth,
            string postcode,
            CancellationToken token);
    }
}
