/*
 * Declares one asynchronous lookup that takes a person's first and last name, date of birth and
 * postcode and yields a ForgottenUsernameResult.
 */
using Bellalin.Mobile.Models.Authentication;
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Authentication.Recovery
{
    public interface IForgottenUsernameBehavior
    {
        Task<ForgottenUsernameResult> ForgottenUsername(string firstName, string lastName, DateTime dateOfBirth, string postcode);
    }
}
