/*
 * Contract for requesting an activation code for a forgotten password; it identifies the user by
 * username and date of birth and names the app.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    public interface IForgottenPasswordService
    {
        Task<ServiceResult<ForgottenPasswordResult>> RequestActivationCode(
            string username,
            DateTime dateOfBirth,
            string appName,
            CancellationToken token);
    }
}
