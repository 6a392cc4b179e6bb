/*
 * Contract for building the HTTP request for fast-track registration from a code, an email, a
 * password, a birth date and an opt-out flag.
 */
using System;
using System.Net.Http;

namespace Bellalin.Mobile.Services.Authentication.Registration
{
    public interface IFastTrackRegistrationRequestBuilder
    {
        HttpRequestMessage BuildRequest(
            string code,
            string email,
            string password,
            DateTime birthDate,
            bool optOut);
    }
}
