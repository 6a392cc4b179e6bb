/*
 * Binds every authentication-related service, response coordinator and error mapper in the
 * container, then registers typed response handling feature by feature. Most REST response types
 * get two bindings for the same response and result pair: a mapper that turns the response into a
 * result, and a RestServiceResultFactory closed over the same pair. Each closed generic interface
 * is a distinct type. That is why several mappers can share HttpResponseMessage as their input and
 * still be bound separately, as long as their result types differ. No interface or closed generic
 * pair is bound twice in this method, so a new binding should first be checked against the
 * existing list.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Services.Authentication.Account;
using Bellalin.Mobile.Services.Authentication.Account.Converter;
using Bellalin.Mobile.Services.Authentication.Converter;
using Bellalin.Mobile.Services.Authentication.Login;
using Bellalin.Mobile.Services.Authentication.Logout;
using Bellalin.Mobile.Services.Authentication.Recovery;
using Bellalin.Mobile.Services.Authentication.Registration.Converter;
using Bellalin.Mobile.Services.Authentication.Registration;
using Bellalin.Mobile.Services.Authentication.Token;
using Bellalin.Mobile.Services.Authentication.TrustDevice.Converter;
using Bellalin.Mobile.Services.Authentication.TrustDevice;
using Bellalin.Mobile.Services.Authentication.Verification.Converter;
using Bellalin.Mobile.Services.Authentication.Verification;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.Authentication.Verification.Models;

namespace Bellalin.Mobile.Services.Authentication.Injection.Module
{
    /// <summary>
    /// The single entry point the container's module system calls to add the authentication
    /// bindings.
    /// </summary>
    public class Module : IModule
    {
        /// <summary>
        /// All bindings are made in one pass and nothing is resolved here, so the order only
        /// matters for readability; services come first, followed by the mapper and factory pairs
        /// grouped by feature.
        /// </summary>
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // This is the one binding made through LazyRegisterInstance rather than RegisterType.
            container.LazyRegisterInstance<IFastTrackRegistrationRequestBuilder, FastTrackRegistrationRequestBuilder>();
            // Token, OAuth login and OAuth token services; the OAuth service bindings pair with
            // the OAuthAuthenticationResponse mapper and factory registered further down.
            container.RegisterType<IAuthenticationTokenService, AuthenticationTokenService>();
            container.RegisterType<IOAuthLoginService, OAuthLoginService>();
            container.RegisterType<IOAuthTokenService, OAuthTokenService>();
            container.RegisterType<IUserRegistrationService, UserRegistrationService>();
            container.RegisterType<IFastTrackRegistrationService, FastTrackRegistrationService>();
            // The only non-generic mapper in the method, bound with the services rather than with
            // the typed response mappers below.
            container.RegisterType<IRestServiceErrorMapper, RestServiceErrorMapper>();
            container.RegisterType<IPhotoVerificationService, PhotoVerificationService>();
            container.RegisterType<IRecordLoginService, RecordLoginService>();
            container.RegisterType<ISelfRegistrationService, SelfRegistrationService>();
            container.RegisterType<IForgottenUsernameService, ForgottenUsernameService>();
            container.RegisterType<IForgottenPasswordService, ForgottenPasswordService>();
            // Coordinators for self-registration, MFA factor and trusted-device responses are
            // bound as plain services beside the services that use the matching response types.
            container.RegisterType<ISelfRegistrationResponseCoordinator, SelfRegistrationResponseCoordinator>();
            container.RegisterType<IMfaFactorResponseCoordinator, MfaFactorResponseCoordinator>();
            container.RegisterType<IUpdatePasswordService, UpdatePasswordService>();
            container.RegisterType<IMfaVerificationService, MfaVerificationService>();
            container.RegisterType<ISecurityAccountService, SecurityAccountService>();
            container.RegisterType<ITrustedDeviceService, TrustedDeviceService>();
            container.RegisterType<IMfaTrustedDeviceResponseCoordinator, MfaTrustedDeviceResponseCoordinator>();

            // Each feature from here on adds a mapper for one response-to-result pair and a
            // RestServiceResultFactory with the same two type arguments; a new response type needs
            // both lines with matching arguments.
            container.RegisterType<IRestServiceResponseMapper<PhotoVerificationResponse, PhotoVerificationResult>,
                PhotoVerificationResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<PhotoVerificationResponse, PhotoVerificationResult>,
                RestServiceResultFactory<PhotoVerificationResponse, PhotoVerificationResult>>();

            // The start and complete verification pairs come from the Verification namespaces
            // imported above, so their type names need no prefix.
            container.RegisterType<IRestServiceResponseMapper<StartVerificationResponse, StartVerificationResult>, StartVerificationResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<StartVerificationResponse, StartVerificationResult>,
                RestServiceResultFactory<StartVerificationResponse, StartVerificationResult>>();

            container.RegisterType<IRestServiceResponseMapper<CompleteVerificationResponse, CompleteVerificationResult>,
                CompleteVerificationResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<CompleteVerificationResponse, CompleteVerificationResult>,
                RestServiceResultFactory<CompleteVerificationResponse, CompleteVerificationResult>>();

            // Models resolves to Bellalin.Mobile.Services.Authentication.Models through the
            // enclosing namespaces, because the using directives import types, not a namespace
            // named Models; the customer validation factory is registered after the guest
            // registration pair rather than beside its mapper.
            container.RegisterType<IRestServiceResponseMapper<Models.CustomerValidationResponse, Models.CustomerValidationResult>,
                CustomerValidationResponseMapper>();
            container.RegisterType<IRestServiceResponseMapper<Models.GuestRegistrationResponse, Models.GuestRegistrationResult>,
                GuestRegistrationResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<Models.GuestRegistrationResponse, Models.GuestRegistrationResult>,
                RestServiceResultFactory<Models.GuestRegistrationResponse, Models.GuestRegistrationResult>>();
            container.RegisterType<IRestServiceResultFactory<Models.CustomerValidationResponse, Models.CustomerValidationResult>,
                RestServiceResultFactory<Models.CustomerValidationResponse, Models.CustomerValidationResult>>();
            // Registration.Models resolves the same way, to the Models namespace under
            // Bellalin.Mobile.Services.Authentication.Registration.
            container.RegisterType<IRestServiceResponseMapper<Registration.Models.RegistrationResponse, Registration.Models.RegistrationResult>,
                RegistrationResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<Registration.Models.RegistrationResponse, Registration.Models.RegistrationResult>,
                RestServiceResultFactory<Registration.Models.RegistrationResponse, Registration.Models.RegistrationResult>>();
            container.RegisterType<IRestServiceResponseMapper<Registration.Models.FastTrackCodeValidationResponse, Registration.Models.FastTrackCodeValidationResult>,
                FastTrackCodeValidationResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<Registration.Models.FastTrackCodeValidationResponse, Registration.Models.FastTrackCodeValidationResult>,
                RestServiceResultFactory<Registration.Models.FastTrackCodeValidationResponse, Registration.Models.FastTrackCodeValidationResult>>();
            // Fast-track registration maps to the same RegistrationResult as ordinary
            // registration, and the different response type keeps the two mapper bindings
            // distinct.
            container.RegisterType<IRestServiceResponseMapper<Registration.Models.FastTrackRegistrationResponse, Registration.Models.RegistrationResult>,
                FastTrackRegistrationResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<Registration.Models.FastTrackRegistrationResponse, Registration.Models.RegistrationResult>,
                RestServiceResultFactory<Registration.Models.FastTrackRegistrationResponse, Registration.Models.RegistrationResult>>();

            // The token response type is unprefixed while its result type is prefixed with Models,
            // so the two come from different namespaces.
            container.RegisterType<IRestServiceResponseMapper<AuthenticationTokenResponse, Models.AuthenticationTokenResult>, AuthenticationTokenResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<AuthenticationTokenResponse, Models.AuthenticationTokenResult>,
                RestServiceResultFactory<AuthenticationTokenResponse, Models.AuthenticationTokenResult>>();

            // Bound to AuthenticationResponseMapper, which derives the result from the response
            // status code alone.
            container.RegisterType<IRestServiceResponseMapper<Models.AuthenticationResponse, Models.AuthenticationResult>, AuthenticationResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<Models.AuthenticationResponse, Models.AuthenticationResult>,
                RestServiceResultFactory<Models.AuthenticationResponse, Models.AuthenticationResult>>();

            // Here the factory is registered before its mapper; the mapper reports success
            // whenever a refresh token is present.
            container.RegisterType<IRestServiceResultFactory<Models.OAuthAuthenticationResponse, Models.OAuthAuthenticationResult>,
                RestServiceResultFactory<Models.OAuthAuthenticationResponse, Models.OAuthAuthenticationResult>>();
            container.RegisterType<IRestServiceResponseMapper<Models.OAuthAuthenticationResponse, Models.OAuthAuthenticationResult>, OAuthAuthenticationResponseMapper>();

            container.RegisterType<IRestServiceResultFactory<VerificationResponse, VerificationResult>,
                RestServiceResultFactory<VerificationResponse, VerificationResult>>();
            // First of several mappers that take a raw HttpResponseMessage; email validation,
            // forgotten password, password update, MFA generation status, MFA preference update
            // and trusted-device removal each bind a separate closed type, told apart only by the
            // result type.
            container.RegisterType<IRestServiceResponseMapper<System.Net.Http.HttpResponseMessage, Registration.Models.EmailValidationResult>, 
                EmailValidationResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<System.Net.Http.HttpResponseMessage, Registration.Models.EmailValidationResult>,
                RestServiceResultFactory<System.Net.Http.HttpResponseMessage, Registration.Models.EmailValidationResult>>();

            // Policy validation follows the registration pattern, with both types from
            // Registration.Models.
            container.RegisterType<IRestServiceResponseMapper<Registration.Models.PolicyValidationResponse, Registration.Models.PolicyValidationResult>,
                PolicyValidationResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<Registration.Models.PolicyValidationResponse, Registration.Models.PolicyValidationResult>,
                RestServiceResultFactory<Registration.Models.PolicyValidationResponse, Registration.Models.PolicyValidationResult>>();

            // Result types from Bellalin.Mobile.Models.Authentication are written in full because
            // a bare Models prefix here would bind to the nearer
            // Bellalin.Mobile.Services.Authentication.Models.
            container.RegisterType<IRestServiceResponseMapper<Recovery.ForgottenUsernameResponse, Bellalin.Mobile.Models.Authentication.ForgottenUsernameResult>,
                ForgottenUsernameResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<Recovery.ForgottenUsernameResponse, Bellalin.Mobile.Models.Authentication.ForgottenUsernameResult>,
                RestServiceResultFactory<Recovery.ForgottenUsernameResponse, Bellalin.Mobile.Models.Authentication.ForgottenUsernameResult>>();
                
            // The forgotten-password and password-update pairs both read HttpResponseMessage, so
            // only their result types keep the bindings apart.
            container.RegisterType<IRestServiceResponseMapper<System.Net.Http.HttpResponseMessage, Bellalin.Mobile.Models.Authentication.ForgottenPasswordResult>,
                ForgottenPasswordResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<System.Net.Http.HttpResponseMessage, Bellalin.Mobile.Models.Authentication.ForgottenPasswordResult>,
                RestServiceResultFactory<System.Net.Http.HttpResponseMessage, Bellalin.Mobile.Models.Authentication.ForgottenPasswordResult>>();

            container.RegisterType<IRestServiceResponseMapper<System.Net.Http.HttpResponseMessage, Bellalin.Mobile.Models.Authentication.UpdatePasswordResult>,
                UpdatePasswordResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<System.Net.Http.HttpResponseMessage, Bellalin.Mobile.Models.Authentication.UpdatePasswordResult>,
                RestServiceResultFactory<System.Net.Http.HttpResponseMessage, Bellalin.Mobile.Models.Authentication.UpdatePasswordResult>>();

            // MFA preference lookup and factor generation take typed responses, unlike the
            // generation-status pair that follows.
            container.RegisterType<IRestServiceResponseMapper<GetMfaPreferenceResponse, GetMfaPreferenceServiceResult>,
                GetMfaPreferenceResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<GetMfaPreferenceResponse, GetMfaPreferenceServiceResult>,
                RestServiceResultFactory<GetMfaPreferenceResponse, GetMfaPreferenceServiceResult>>();

            container.RegisterType<IRestServiceResponseMapper<GenerateMfaFactorResponse, GenerateMfaFactorServiceResult>,
                GenerateMfaFactorResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<GenerateMfaFactorResponse, GenerateMfaFactorServiceResult>,
                RestServiceResultFactory<GenerateMfaFactorResponse, GenerateMfaFactorServiceResult>>();

            // MfaFactorGenerationStatus comes from Bellalin.Mobile.Models.Verification and is
            // qualified in full for the same namespace reason as the recovery results.
            container.RegisterType<
                IRestServiceResponseMapper<System.Net.Http.HttpResponseMessage, Bellalin.Mobile.Models.Verification.MfaFactorGenerationStatus
                >, GenerateMfaFactorStatusResponseMapper>();
            container.RegisterType<
                IRestServiceResultFactory<System.Net.Http.HttpResponseMessage, Bellalin.Mobile.Models.Verification.MfaFactorGenerationStatus
                >, RestServiceResultFactory<System.Net.Http.HttpResponseMessage, Bellalin.Mobile.Models.Verification.MfaFactorGenerationStatus>>();


            // The factor check uses its own typed response, as do the lookup and generation pairs.
            container.RegisterType<IRestServiceResponseMapper<VerifyMfaFactorResponse, VerifyMfaFactorResult>,
                VerifyMfaFactorResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<VerifyMfaFactorResponse, VerifyMfaFactorResult>,
                RestServiceResultFactory<VerifyMfaFactorResponse, VerifyMfaFactorResult>>();

            // Account.Models resolves to the Models namespace under
            // Bellalin.Mobile.Services.Authentication.Account, beside the imported Account
            // namespace.
            container.RegisterType<IRestServiceResponseMapper<System.Net.Http.HttpResponseMessage, Account.Models.UpdateMfaPreferenceResult>,
                UpdateMfaPreferenceResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<System.Net.Http.HttpResponseMessage, Account.Models.UpdateMfaPreferenceResult>,
                RestServiceResultFactory<System.Net.Http.HttpResponseMessage, Account.Models.UpdateMfaPreferenceResult>>();

            // Trusted-device handling closes the method with add, list and remove pairs, whose
            // result types come from TrustDevice.Models.
            container.RegisterType<IRestServiceResponseMapper<TrustDevice.Models.AddTrustedDeviceResponse, TrustDevice.Models.AddTrustedDeviceServiceResult>,
                AddTrustedDeviceResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<TrustDevice.Models.AddTrustedDeviceResponse, TrustDevice.Models.AddTrustedDeviceServiceResult>,
                RestServiceResultFactory<TrustDevice.Models.AddTrustedDeviceResponse, TrustDevice.Models.AddTrustedDeviceServiceResult>>();

            // The list pair takes a plain list of trusted devices as its input rather than a
            // response model, and System.Collections.Generic is written in full because it is not
            // imported.
            container.RegisterType<IRestServiceResponseMapper<System.Collections.Generic.List<Bellalin.Mobile.Models.TrustDevice.TrustedDevice>, TrustDevice.Models.GetTrustedDeviceServiceResult>,
                GetTrustedDeviceResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<System.Collections.Generic.List<Bellalin.Mobile.Models.TrustDevice.TrustedDevice>, TrustDevice.Models.GetTrustedDeviceServiceResult>,
                RestServiceResultFactory<System.Collections.Generic.List<Bellalin.Mobile.Models.TrustDevice.TrustedDevice>, TrustDevice.Models.GetTrustedDeviceServiceResult>>();

            // Removal reads only the HttpResponseMessage, like the other status-only operations
            // bound above.
            container.RegisterType<IRestServiceResponseMapper<System.Net.Http.HttpResponseMessage, TrustDevice.Models.RemoveTrustedDeviceServiceResult>,
                RemoveTrustedDeviceResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<System.Net.Http.HttpResponseMessage, TrustDevice.Models.RemoveTrustedDeviceServiceResult>,
                RestServiceResultFactory<System.Net.Http.HttpResponseMessage, TrustDevice.Models.RemoveTrustedDeviceServiceResult>>();
        }
    }
}
