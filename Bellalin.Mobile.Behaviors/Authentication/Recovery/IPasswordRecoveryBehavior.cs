/*
 * Declares two asynchronous password recovery steps: requesting an activation code by username,
 * date of birth and app name, then updating the password with an activation code.
 */
using Bellalin.Mobile.Models.Authentication;
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Authentication.Recovery
{
    public interface IPasswordRecoveryBehavior
    {
        Task<ForgottenPasswordResult> RequestActivationCode(string username, DateTime dateOfBirth, string appName);
        Task<UpdatePasswordResult> UpdatePassword(string activationCode, string newPassword);
    }
}
